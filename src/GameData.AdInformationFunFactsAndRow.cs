/*
 * Gives the GameData singleton named, typed access to two spreadsheet-style tables, declared as
 * types nested inside its partial class. The ad-information sheet has one read-only property per
 * row key it names, and each passes that key to the sheet's string indexer. Its row type shows
 * every column in four forms: the raw string, plus int, float and string[] readings from the base
 * row's GetInt, GetFloat and GetCell helpers. The buildings sheet here only adds constructors that
 * forward to DataSheetBase, a CreateRow override that builds its own row type, and the untyped
 * IDataSheet indexer. No getter stores a result, so each read goes through to the base sheet or
 * row. Random is aliased to the Unity type because both UnityEngine and System declare Random, and
 * a bare Random would not compile with both namespaces imported.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;


namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
    




        public partial class DataSheet_AdInformation : DataSheetBase<DataRow_AdInformation>, IDataSheet
        {


			/// <summary>
			/// Each accessor in this sheet is a read-only shortcut for the inherited string
			/// indexer, with a key spelled exactly like the property name, so ad_fun_fact_47
			/// returns the same row as this["ad_fun_fact_47"]. The lookup uses the string literal,
			/// not the property name. Renaming a property leaves the lookup as it was, but renaming
			/// a row in the data means editing the literal here too.
			/// </summary>
			public DataRow_AdInformation ad_fun_fact_47
			{
				// The getter has no backing field, so every read runs a fresh indexer lookup and
				// returns whatever the sheet holds under this key at that moment. An absent key
				// gets whatever result the base indexer gives for it.
				get { return this["ad_fun_fact_47"]; }
			}

			/// <summary>
			/// The numbers are only part of the key text, and nothing here counts or loops over
			/// them. A new row added to the data gets no property of its own and can be reached
			/// only through the indexer until an accessor like these is written for it.
			/// </summary>
			public DataRow_AdInformation ad_fun_fact_49
			{
				get { return this["ad_fun_fact_49"]; }
			}

			public DataRow_AdInformation ad_fun_fact_51
			{
				get { return this["ad_fun_fact_51"]; }
			}

			public DataRow_AdInformation ad_fun_fact_52
			{
				get { return this["ad_fun_fact_52"]; }
			}

			public DataRow_AdInformation ad_fun_fact_53
			{
				get { return this["ad_fun_fact_53"]; }
			}

			public DataRow_AdInformation ad_fun_fact_54
			{
				get { return this["ad_fun_fact_54"]; }
			}

			public DataRow_AdInformation ad_fun_fact_56
			{
				get { return this["ad_fun_fact_56"]; }
			}

			public DataRow_AdInformation ad_fun_fact_57
			{
				get { return this["ad_fun_fact_57"]; }
			}

			public DataRow_AdInformation ad_fun_fact_58
			{
				get { return this["ad_fun_fact_58"]; }
			}

			public DataRow_AdInformation ad_fun_fact_59
			{
				get { return this["ad_fun_fact_59"]; }
			}

			public DataRow_AdInformation ad_fun_fact_60
			{
				get { return this["ad_fun_fact_60"]; }
			}

			public DataRow_AdInformation ad_fun_fact_61
			{
				get { return this["ad_fun_fact_61"]; }
			}

			public DataRow_AdInformation ad_fun_fact_62
			{
				get { return this["ad_fun_fact_62"]; }
			}

			public DataRow_AdInformation ad_fun_fact_63
			{
				get { return this["ad_fun_fact_63"]; }
			}

			public DataRow_AdInformation ad_fun_fact_64
			{
				get { return this["ad_fun_fact_64"]; }
			}

			public DataRow_AdInformation ad_fun_fact_65
			{
				get { return this["ad_fun_fact_65"]; }
			}

			public DataRow_AdInformation ad_fun_fact_66
			{
				get { return this["ad_fun_fact_66"]; }
			}

			public DataRow_AdInformation ad_fun_fact_68
			{
				get { return this["ad_fun_fact_68"]; }
			}

			public DataRow_AdInformation ad_fun_fact_69
			{
				get { return this["ad_fun_fact_69"]; }
			}

			public DataRow_AdInformation ad_fun_fact_70
			{
				get { return this["ad_fun_fact_70"]; }
			}

			public DataRow_AdInformation ad_fun_fact_72
			{
				get { return this["ad_fun_fact_72"]; }
			}

			public DataRow_AdInformation ad_fun_fact_73
			{
				get { return this["ad_fun_fact_73"]; }
			}

			public DataRow_AdInformation ad_fun_fact_74
			{
				get { return this["ad_fun_fact_74"]; }
			}

			public DataRow_AdInformation ad_fun_fact_75
			{
				get { return this["ad_fun_fact_75"]; }
			}

			public DataRow_AdInformation ad_fun_fact_76
			{
				get { return this["ad_fun_fact_76"]; }
			}

			public DataRow_AdInformation ad_fun_fact_77
			{
				get { return this["ad_fun_fact_77"]; }
			}

			public DataRow_AdInformation ad_fun_fact_78
			{
				get { return this["ad_fun_fact_78"]; }
			}

			public DataRow_AdInformation ad_fun_fact_79
			{
				get { return this["ad_fun_fact_79"]; }
			}

			public DataRow_AdInformation ad_fun_fact_80
			{
				get { return this["ad_fun_fact_80"]; }
			}

			public DataRow_AdInformation ad_fun_fact_81
			{
				get { return this["ad_fun_fact_81"]; }
			}

			public DataRow_AdInformation ad_fun_fact_83
			{
				get { return this["ad_fun_fact_83"]; }
			}

			public DataRow_AdInformation ad_fun_fact_84
			{
				get { return this["ad_fun_fact_84"]; }
			}

			public DataRow_AdInformation ad_fun_fact_85
			{
				get { return this["ad_fun_fact_85"]; }
			}

			public DataRow_AdInformation ad_fun_fact_86
			{
				get { return this["ad_fun_fact_86"]; }
			}

			public DataRow_AdInformation ad_fun_fact_87
			{
				get { return this["ad_fun_fact_87"]; }
			}

			public DataRow_AdInformation ad_fun_fact_88
			{
				get { return this["ad_fun_fact_88"]; }
			}

			/// <summary>
			/// Like its neighbours, this accessor is a one-line pass-through, and the literal must
			/// match the row key in the data character for character, including the underscore
			/// before the number.
			/// </summary>
			public DataRow_AdInformation ad_fun_fact_93
			{
				get { return this["ad_fun_fact_93"]; }
			}

			public DataRow_AdInformation ad_fun_fact_94
			{
				get { return this["ad_fun_fact_94"]; }
			}

			public DataRow_AdInformation ad_fun_fact_96
			{
				get { return this["ad_fun_fact_96"]; }
			}

			public DataRow_AdInformation ad_fun_fact_97
			{
				get { return this["ad_fun_fact_97"]; }
			}

			public DataRow_AdInformation ad_fun_fact_99
			{
				get { return this["ad_fun_fact_99"]; }
			}

			public DataRow_AdInformation ad_fun_fact_100
			{
				get { return this["ad_fun_fact_100"]; }
			}

			public DataRow_AdInformation ad_fun_fact_101
			{
				get { return this["ad_fun_fact_101"]; }
			}

			public DataRow_AdInformation ad_fun_fact_103
			{
				get { return this["ad_fun_fact_103"]; }
			}

			public DataRow_AdInformation ad_fun_fact_104
			{
				get { return this["ad_fun_fact_104"]; }
			}

			public DataRow_AdInformation ad_fun_fact_105
			{
				get { return this["ad_fun_fact_105"]; }
			}

			public DataRow_AdInformation ad_fun_fact_107
			{
				get { return this["ad_fun_fact_107"]; }
			}

			public DataRow_AdInformation ad_fun_fact_108
			{
				get { return this["ad_fun_fact_108"]; }
			}

			public DataRow_AdInformation ad_fun_fact_109
			{
				get { return this["ad_fun_fact_109"]; }
			}

			public DataRow_AdInformation ad_fun_fact_110
			{
				get { return this["ad_fun_fact_110"]; }
			}

			public DataRow_AdInformation ad_fun_fact_111
			{
				get { return this["ad_fun_fact_111"]; }
			}

			public DataRow_AdInformation ad_fun_fact_116
			{
				get { return this["ad_fun_fact_116"]; }
			}

			public DataRow_AdInformation ad_fun_fact_117
			{
				get { return this["ad_fun_fact_117"]; }
			}

			public DataRow_AdInformation ad_fun_fact_118
			{
				get { return this["ad_fun_fact_118"]; }
			}

			public DataRow_AdInformation ad_fun_fact_119
			{
				get { return this["ad_fun_fact_119"]; }
			}

			public DataRow_AdInformation ad_fun_fact_120
			{
				get { return this["ad_fun_fact_120"]; }
			}

			/// <summary>
			/// The doctor keys start here. The first uses the bare key ad_doctor_fun_fact, and the
			/// numbered keys after it are separate rows, not positions in a list.
			/// ad_doctor_fun_fact_1 is not worked out from ad_doctor_fun_fact by any code here; it
			/// is simply another literal.
			/// </summary>
			public DataRow_AdInformation ad_doctor_fun_fact
			{
				get { return this["ad_doctor_fun_fact"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_1
			{
				get { return this["ad_doctor_fun_fact_1"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_2
			{
				get { return this["ad_doctor_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_5
			{
				get { return this["ad_doctor_fun_fact_5"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_6
			{
				get { return this["ad_doctor_fun_fact_6"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_9
			{
				get { return this["ad_doctor_fun_fact_9"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_15
			{
				get { return this["ad_doctor_fun_fact_15"]; }
			}

			public DataRow_AdInformation ad_doctor_fun_fact_19
			{
				get { return this["ad_doctor_fun_fact_19"]; }
			}

			/// <summary>
			/// The medic voluntary keys follow the same pattern: a bare key and then numbered
			/// variants. All of them return the same DataRow_AdInformation type, so every row here
			/// has the same twelve column getters whichever group it is in.
			/// </summary>
			public DataRow_AdInformation ad_medic_voluntary_fun_fact
			{
				get { return this["ad_medic_voluntary_fun_fact"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_2
			{
				get { return this["ad_medic_voluntary_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_4
			{
				get { return this["ad_medic_voluntary_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_5
			{
				get { return this["ad_medic_voluntary_fun_fact_5"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_6
			{
				get { return this["ad_medic_voluntary_fun_fact_6"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_9
			{
				get { return this["ad_medic_voluntary_fun_fact_9"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_10
			{
				get { return this["ad_medic_voluntary_fun_fact_10"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_11
			{
				get { return this["ad_medic_voluntary_fun_fact_11"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_12
			{
				get { return this["ad_medic_voluntary_fun_fact_12"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_13
			{
				get { return this["ad_medic_voluntary_fun_fact_13"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_19
			{
				get { return this["ad_medic_voluntary_fun_fact_19"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_20
			{
				get { return this["ad_medic_voluntary_fun_fact_20"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_23
			{
				get { return this["ad_medic_voluntary_fun_fact_23"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_25
			{
				get { return this["ad_medic_voluntary_fun_fact_25"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_28
			{
				get { return this["ad_medic_voluntary_fun_fact_28"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_29
			{
				get { return this["ad_medic_voluntary_fun_fact_29"]; }
			}

			public DataRow_AdInformation ad_medic_voluntary_fun_fact_30
			{
				get { return this["ad_medic_voluntary_fun_fact_30"]; }
			}

			/// <summary>
			/// Military medic rows differ from the voluntary ones only in key text. Both groups
			/// give the same row type with identical columns, so any difference between them lies
			/// in the cell values, not in this code.
			/// </summary>
			public DataRow_AdInformation ad_medic_military_fun_fact
			{
				get { return this["ad_medic_military_fun_fact"]; }
			}

			public DataRow_AdInformation ad_medic_military_fun_fact_4
			{
				get { return this["ad_medic_military_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_medic_military_fun_fact_15
			{
				get { return this["ad_medic_military_fun_fact_15"]; }
			}

			public DataRow_AdInformation ad_medic_military_fun_fact_22
			{
				get { return this["ad_medic_military_fun_fact_22"]; }
			}

			public DataRow_AdInformation ad_medic_military_fun_fact_28
			{
				get { return this["ad_medic_military_fun_fact_28"]; }
			}

			/// <summary>
			/// ad_medic_fun_fact and ad_medic_voluntary_fun_fact share a prefix but are different
			/// literals. These properties pass the full string, so which row each one returns
			/// depends only on that whole string.
			/// </summary>
			public DataRow_AdInformation ad_medic_fun_fact
			{
				get { return this["ad_medic_fun_fact"]; }
			}

			public DataRow_AdInformation ad_medic_fun_fact_5
			{
				get { return this["ad_medic_fun_fact_5"]; }
			}

			public DataRow_AdInformation ad_medic_fun_fact_10
			{
				get { return this["ad_medic_fun_fact_10"]; }
			}

			public DataRow_AdInformation ad_medic_fun_fact_27
			{
				get { return this["ad_medic_fun_fact_27"]; }
			}

			/// <summary>
			/// Nurse voluntary accessors have the same shape as the medic ones. Copying one to add
			/// a key means changing both the property name and the literal, or the new property
			/// will return the row of the old key.
			/// </summary>
			public DataRow_AdInformation ad_nurse_voluntary_fun_fact
			{
				get { return this["ad_nurse_voluntary_fun_fact"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_2
			{
				get { return this["ad_nurse_voluntary_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_3
			{
				get { return this["ad_nurse_voluntary_fun_fact_3"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_4
			{
				get { return this["ad_nurse_voluntary_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_13
			{
				get { return this["ad_nurse_voluntary_fun_fact_13"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_14
			{
				get { return this["ad_nurse_voluntary_fun_fact_14"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_15
			{
				get { return this["ad_nurse_voluntary_fun_fact_15"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_20
			{
				get { return this["ad_nurse_voluntary_fun_fact_20"]; }
			}

			public DataRow_AdInformation ad_nurse_voluntary_fun_fact_21
			{
				get { return this["ad_nurse_voluntary_fun_fact_21"]; }
			}

			/// <summary>
			/// The nurse military group begins with its bare key. The numbered variants after it
			/// are independent lookups with no link to one another in this code.
			/// </summary>
			public DataRow_AdInformation ad_nurse_military_fun_fact
			{
				get { return this["ad_nurse_military_fun_fact"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_1
			{
				get { return this["ad_nurse_military_fun_fact_1"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_4
			{
				get { return this["ad_nurse_military_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_5
			{
				get { return this["ad_nurse_military_fun_fact_5"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_10
			{
				get { return this["ad_nurse_military_fun_fact_10"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_11
			{
				get { return this["ad_nurse_military_fun_fact_11"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_12
			{
				get { return this["ad_nurse_military_fun_fact_12"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_13
			{
				get { return this["ad_nurse_military_fun_fact_13"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_14
			{
				get { return this["ad_nurse_military_fun_fact_14"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_16
			{
				get { return this["ad_nurse_military_fun_fact_16"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_18
			{
				get { return this["ad_nurse_military_fun_fact_18"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_19
			{
				get { return this["ad_nurse_military_fun_fact_19"]; }
			}

			public DataRow_AdInformation ad_nurse_military_fun_fact_20
			{
				get { return this["ad_nurse_military_fun_fact_20"]; }
			}

			/// <summary>
			/// The plain nurse keys are separate from the voluntary and military nurse groups
			/// above, even though all three start with ad_nurse_.
			/// </summary>
			public DataRow_AdInformation ad_nurse_fun_fact
			{
				get { return this["ad_nurse_fun_fact"]; }
			}

			public DataRow_AdInformation ad_nurse_fun_fact_3
			{
				get { return this["ad_nurse_fun_fact_3"]; }
			}

			public DataRow_AdInformation ad_nurse_fun_fact_4
			{
				get { return this["ad_nurse_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_nurse_fun_fact_14
			{
				get { return this["ad_nurse_fun_fact_14"]; }
			}

			public DataRow_AdInformation ad_nurse_fun_fact_15
			{
				get { return this["ad_nurse_fun_fact_15"]; }
			}

			public DataRow_AdInformation ad_nurse_fun_fact_16
			{
				get { return this["ad_nurse_fun_fact_16"]; }
			}

			/// <summary>
			/// The engineer group uses the same key layout: a bare key first, then numbered
			/// variants, each read on demand through the indexer.
			/// </summary>
			public DataRow_AdInformation ad_engineer_fun_fact
			{
				get { return this["ad_engineer_fun_fact"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_6
			{
				get { return this["ad_engineer_fun_fact_6"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_7
			{
				get { return this["ad_engineer_fun_fact_7"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_8
			{
				get { return this["ad_engineer_fun_fact_8"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_10
			{
				get { return this["ad_engineer_fun_fact_10"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_11
			{
				get { return this["ad_engineer_fun_fact_11"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_12
			{
				get { return this["ad_engineer_fun_fact_12"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_15
			{
				get { return this["ad_engineer_fun_fact_15"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_23
			{
				get { return this["ad_engineer_fun_fact_23"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_33
			{
				get { return this["ad_engineer_fun_fact_33"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_37
			{
				get { return this["ad_engineer_fun_fact_37"]; }
			}

			public DataRow_AdInformation ad_engineer_fun_fact_50
			{
				get { return this["ad_engineer_fun_fact_50"]; }
			}

			/// <summary>
			/// The scout accessors work like every other group: a fixed literal passed to this[...]
			/// with no checks before or after the call.
			/// </summary>
			public DataRow_AdInformation ad_scout_fun_fact
			{
				get { return this["ad_scout_fun_fact"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_2
			{
				get { return this["ad_scout_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_7
			{
				get { return this["ad_scout_fun_fact_7"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_10
			{
				get { return this["ad_scout_fun_fact_10"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_24
			{
				get { return this["ad_scout_fun_fact_24"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_27
			{
				get { return this["ad_scout_fun_fact_27"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_28
			{
				get { return this["ad_scout_fun_fact_28"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_29
			{
				get { return this["ad_scout_fun_fact_29"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_30
			{
				get { return this["ad_scout_fun_fact_30"]; }
			}

			public DataRow_AdInformation ad_scout_fun_fact_31
			{
				get { return this["ad_scout_fun_fact_31"]; }
			}

			/// <summary>
			/// Civilian keys hold a sex word and an age word (child, adult, old) in their text.
			/// These are only parts of the key string, and no code here chooses between rows by age
			/// or sex.
			/// </summary>
			public DataRow_AdInformation ad_civilian_female_child_fun_fact
			{
				get { return this["ad_civilian_female_child_fun_fact"]; }
			}

			/// <summary>
			/// The female adult keys are a separate run from the female child key above. Each
			/// literal stands alone, and any choice between them is made by the caller.
			/// </summary>
			public DataRow_AdInformation ad_civilian_female_adult_fun_fact
			{
				get { return this["ad_civilian_female_adult_fun_fact"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_2
			{
				get { return this["ad_civilian_female_adult_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_3
			{
				get { return this["ad_civilian_female_adult_fun_fact_3"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_7
			{
				get { return this["ad_civilian_female_adult_fun_fact_7"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_11
			{
				get { return this["ad_civilian_female_adult_fun_fact_11"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_12
			{
				get { return this["ad_civilian_female_adult_fun_fact_12"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_13
			{
				get { return this["ad_civilian_female_adult_fun_fact_13"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_14
			{
				get { return this["ad_civilian_female_adult_fun_fact_14"]; }
			}

			public DataRow_AdInformation ad_civilian_female_adult_fun_fact_15
			{
				get { return this["ad_civilian_female_adult_fun_fact_15"]; }
			}

			/// <summary>
			/// The female old keys go on the same way: a bare key, then numbered literals, each
			/// mapped one-to-one to a property.
			/// </summary>
			public DataRow_AdInformation ad_civilian_female_old_fun_fact
			{
				get { return this["ad_civilian_female_old_fun_fact"]; }
			}

			public DataRow_AdInformation ad_civilian_female_old_fun_fact_1
			{
				get { return this["ad_civilian_female_old_fun_fact_1"]; }
			}

			public DataRow_AdInformation ad_civilian_female_old_fun_fact_2
			{
				get { return this["ad_civilian_female_old_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_civilian_female_old_fun_fact_3
			{
				get { return this["ad_civilian_female_old_fun_fact_3"]; }
			}

			public DataRow_AdInformation ad_civilian_female_old_fun_fact_4
			{
				get { return this["ad_civilian_female_old_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_civilian_female_old_fun_fact_15
			{
				get { return this["ad_civilian_female_old_fun_fact_15"]; }
			}

			/// <summary>
			/// The male civilian keys mirror the female ones in layout: one child key, then an
			/// adult group and an old group.
			/// </summary>
			public DataRow_AdInformation ad_civilian_male_child_fun_fact
			{
				get { return this["ad_civilian_male_child_fun_fact"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact
			{
				get { return this["ad_civilian_male_adult_fun_fact"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_4
			{
				get { return this["ad_civilian_male_adult_fun_fact_4"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_6
			{
				get { return this["ad_civilian_male_adult_fun_fact_6"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_8
			{
				get { return this["ad_civilian_male_adult_fun_fact_8"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_12
			{
				get { return this["ad_civilian_male_adult_fun_fact_12"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_13
			{
				get { return this["ad_civilian_male_adult_fun_fact_13"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_14
			{
				get { return this["ad_civilian_male_adult_fun_fact_14"]; }
			}

			public DataRow_AdInformation ad_civilian_male_adult_fun_fact_15
			{
				get { return this["ad_civilian_male_adult_fun_fact_15"]; }
			}

			/// <summary>
			/// The male old keys close the sheet's accessors. Like all the ones before, they only
			/// fetch a row and read no column from it.
			/// </summary>
			public DataRow_AdInformation ad_civilian_male_old_fun_fact
			{
				get { return this["ad_civilian_male_old_fun_fact"]; }
			}

			public DataRow_AdInformation ad_civilian_male_old_fun_fact_2
			{
				get { return this["ad_civilian_male_old_fun_fact_2"]; }
			}

			public DataRow_AdInformation ad_civilian_male_old_fun_fact_3
			{
				get { return this["ad_civilian_male_old_fun_fact_3"]; }
			}

			public DataRow_AdInformation ad_civilian_male_old_fun_fact_7
			{
				get { return this["ad_civilian_male_old_fun_fact_7"]; }
			}

			public DataRow_AdInformation ad_civilian_male_old_fun_fact_8
			{
				get { return this["ad_civilian_male_old_fun_fact_8"]; }
			}

			public DataRow_AdInformation ad_civilian_male_old_fun_fact_15
			{
				get { return this["ad_civilian_male_old_fun_fact_15"]; }
			}
        }
        /// <summary>
        /// Row type for the ad-information sheet. Every getter passes a fixed column name to the
        /// base row, so the header names in the loaded data must match the twelve column strings
        /// used below. A header spelled differently is not picked up by these properties.
        /// </summary>
        public class DataRow_AdInformation : DataRow
        {
            /// <summary>
            /// The parameterless constructor lets the row be created without parsing. The row is
            /// then in whatever state the base DataRow default constructor leaves it.
            /// </summary>
            public DataRow_AdInformation() { }
            /// <summary>
            /// Parsing constructor: the header names, raw cell strings and forceCommas flag go
            /// straight to DataRow, and this row type always passes true as the fourth base
            /// argument.
            /// </summary>
            public DataRow_AdInformation(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }

			/// <summary>
			/// Raw text of the key column as the base row indexer returns it, with no conversion
			/// applied here.
			/// </summary>
			public string key
			{
				get	{ return this["key"]; }
			}
			/// <summary>
			/// Integer reading of the same key cell through GetInt. The string, int, float and cell
			/// views of a column are four separate getters that each name the column, so all four
			/// literals must stay identical or the views will read different columns.
			/// </summary>
			public int key_int
			{
				get	{ return GetInt("key"); }
			}	
			/// <summary>
			/// Float reading of the key cell through GetFloat. How text that is not numeric is
			/// handled is decided by that base method, not here.
			/// </summary>
			public float key_float
			{
				get { return GetFloat("key"); }
			}
			/// <summary>
			/// The key cell as a string array from GetCell. How the cell text is split into
			/// elements is decided by the base row.
			/// </summary>
			public string[]	key_cell
			{
				get { return GetCell("key"); }
			}
			
			/// <summary>
			/// Raw text of the value column. No getter shares a field with another, so reading
			/// value and then value_int makes two separate base calls on the same cell.
			/// </summary>
			public string value
			{
				get	{ return this["value"]; }
			}
			/// <summary>
			/// Integer view of value. Choose this view or the float one below to match what the
			/// cell holds.
			/// </summary>
			public int value_int
			{
				get	{ return GetInt("value"); }
			}	
			public float value_float
			{
				get { return GetFloat("value"); }
			}
			/// <summary>
			/// Array view of value, for cells that GetCell splits into several parts.
			/// </summary>
			public string[]	value_cell
			{
				get { return GetCell("value"); }
			}
			
			/// <summary>
			/// Raw text of the column headed lockit. The literal has to match that header exactly
			/// for any of the four lockit views to find the cell.
			/// </summary>
			public string lockit
			{
				get	{ return this["lockit"]; }
			}
			public int lockit_int
			{
				get	{ return GetInt("lockit"); }
			}	
			public float lockit_float
			{
				get { return GetFloat("lockit"); }
			}
			public string[]	lockit_cell
			{
				get { return GetCell("lockit"); }
			}
			
			/// <summary>
			/// weight can be read both as int and as float. The two are computed separately from
			/// the same cell, so whether they agree for a fractional cell depends on how GetInt and
			/// GetFloat each parse it.
			/// </summary>
			public string weight
			{
				get	{ return this["weight"]; }
			}
			public int weight_int
			{
				get	{ return GetInt("weight"); }
			}	
			/// <summary>
			/// Float view of weight, for callers that need the fractional part of the cell kept.
			/// </summary>
			public float weight_float
			{
				get { return GetFloat("weight"); }
			}
			public string[]	weight_cell
			{
				get { return GetCell("weight"); }
			}
			
			/// <summary>
			/// Raw text of randomize_type. Its int view below reads the same cell, so a caller
			/// comparing numbers should use randomize_type_int instead of parsing this string
			/// again.
			/// </summary>
			public string randomize_type
			{
				get	{ return this["randomize_type"]; }
			}
			public int randomize_type_int
			{
				get	{ return GetInt("randomize_type"); }
			}	
			public float randomize_type_float
			{
				get { return GetFloat("randomize_type"); }
			}
			public string[]	randomize_type_cell
			{
				get { return GetCell("randomize_type"); }
			}
			
			/// <summary>
			/// spawn_rate has the same four views as every other column. Its float view keeps
			/// fractional text that an integer reading may not.
			/// </summary>
			public string spawn_rate
			{
				get	{ return this["spawn_rate"]; }
			}
			public int spawn_rate_int
			{
				get	{ return GetInt("spawn_rate"); }
			}	
			public float spawn_rate_float
			{
				get { return GetFloat("spawn_rate"); }
			}
			public string[]	spawn_rate_cell
			{
				get { return GetCell("spawn_rate"); }
			}
			
			/// <summary>
			/// Raw text of required_job. Nothing here checks it against any job list; callers get
			/// the cell as the base row holds it.
			/// </summary>
			public string required_job
			{
				get	{ return this["required_job"]; }
			}
			public int required_job_int
			{
				get	{ return GetInt("required_job"); }
			}	
			public float required_job_float
			{
				get { return GetFloat("required_job"); }
			}
			public string[]	required_job_cell
			{
				get { return GetCell("required_job"); }
			}
			
			/// <summary>
			/// possible_keys gives the unsplit cell text, while possible_keys_cell below gives the
			/// pieces as GetCell splits them.
			/// </summary>
			public string possible_keys
			{
				get	{ return this["possible_keys"]; }
			}
			public int possible_keys_int
			{
				get	{ return GetInt("possible_keys"); }
			}	
			public float possible_keys_float
			{
				get { return GetFloat("possible_keys"); }
			}
			/// <summary>
			/// Array form of possible_keys. Each element is one piece of the cell after the base
			/// row splits it.
			/// </summary>
			public string[]	possible_keys_cell
			{
				get { return GetCell("possible_keys"); }
			}
			
			/// <summary>
			/// Raw text of exclusion. The array view at the end of this group gives the same cell
			/// split by GetCell.
			/// </summary>
			public string exclusion
			{
				get	{ return this["exclusion"]; }
			}
			public int exclusion_int
			{
				get	{ return GetInt("exclusion"); }
			}	
			public float exclusion_float
			{
				get { return GetFloat("exclusion"); }
			}
			public string[]	exclusion_cell
			{
				get { return GetCell("exclusion"); }
			}
			
			/// <summary>
			/// connected_value_to_pass, connected_need_to_pass and connected are three separate
			/// headers. The getters pass the full column name, so a typo in any one literal reads
			/// whatever the base row returns for the misspelled name.
			/// </summary>
			public string connected_value_to_pass
			{
				get	{ return this["connected_value_to_pass"]; }
			}
			public int connected_value_to_pass_int
			{
				get	{ return GetInt("connected_value_to_pass"); }
			}	
			public float connected_value_to_pass_float
			{
				get { return GetFloat("connected_value_to_pass"); }
			}
			public string[]	connected_value_to_pass_cell
			{
				get { return GetCell("connected_value_to_pass"); }
			}
			
			/// <summary>
			/// The four connected_need_to_pass views follow the same pattern and read one cell four
			/// ways.
			/// </summary>
			public string connected_need_to_pass
			{
				get	{ return this["connected_need_to_pass"]; }
			}
			public int connected_need_to_pass_int
			{
				get	{ return GetInt("connected_need_to_pass"); }
			}	
			public float connected_need_to_pass_float
			{
				get { return GetFloat("connected_need_to_pass"); }
			}
			public string[]	connected_need_to_pass_cell
			{
				get { return GetCell("connected_need_to_pass"); }
			}
			
			/// <summary>
			/// The last column, connected, is a separate header from the two longer connected_
			/// columns above, even though they share its prefix.
			/// </summary>
			public string connected
			{
				get	{ return this["connected"]; }
			}
			public int connected_int
			{
				get	{ return GetInt("connected"); }
			}	
			public float connected_float
			{
				get { return GetFloat("connected"); }
			}
			public string[]	connected_cell
			{
				get { return GetCell("connected"); }
			}
		}
		



        public partial class DataSheet_Buildings : DataSheetBase<DataRow_Buildings>, IDataSheet
        {
            /// <summary>
            /// The parameterless constructor creates the buildings sheet without loading a file.
            /// </summary>
            public DataSheet_Buildings() { }
            /// <summary>
            /// Loading constructor: the file path and forceCommas flag are passed unchanged to
            /// DataSheetBase, and no other code runs in this class during construction.
            /// </summary>
            public DataSheet_Buildings(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
            /// <summary>
            /// Overrides the base row factory so rows built for this sheet are DataRow_Buildings,
            /// with headers, raw cells and forceCommas forwarded to the row's constructor.
            /// </summary>
            protected override DataRow_Buildings CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) => new DataRow_Buildings(headers, cellsRaw, forceCommas);
            /// <summary>
            /// Explicit IDataSheet indexer. Code holding the sheet as IDataSheet gets the base
            /// indexer's typed row widened to DataRow, while code holding DataSheet_Buildings
            /// itself still sees the typed indexer.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];
        }        
    }
}
