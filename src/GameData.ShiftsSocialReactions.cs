/*
 * Gives named, typed access to two data sheets nested inside the partial GameData class: one holds
 * shift rows and the other holds social-reaction rows. Each sheet class derives from DataSheetBase
 * with its own row type. Each named property on a sheet passes a fixed string key to the sheet's
 * indexer, so the literal decides which row comes back, not the property name. Each row class
 * derives from DataRow. It exposes each column as raw text plus int and float views from GetInt
 * and GetFloat, and all columns except effect_anim_trigger also get a string[] view from GetCell.
 * Nothing here caches a value: every accessor runs its lookup again each time it is read.
 */
using UnityEngine;

namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
        #region //////////// Shifts

        public partial class DataSheet_Shifts : DataSheetBase<DataRow_Shifts>, IDataSheet
        {
            /// <summary>
            /// Each of these properties passes the sheet's indexer a literal that matches the
            /// property name. Renaming a property without changing its literal keeps the old
            /// lookup, while changing the literal changes which row comes back.
            /// </summary>
            public DataRow_Shifts actor_extremely_exhausted => this["actor_extremely_exhausted"];
            public DataRow_Shifts actor_close_to_collapse => this["actor_close_to_collapse"];
            public DataRow_Shifts actor_collapse => this["actor_collapse"];
            /// <summary>
            /// This key lives in the Shifts sheet, so it comes back as a DataRow_Shifts, and its
            /// named accessors are the Shifts columns defined below.
            /// </summary>
            public DataRow_Shifts opposing_traits_mod => this["opposing_traits_mod"];
        }
        /// <summary>
        /// Row type for the Shifts sheet. It declares no fields, so every column read goes through
        /// the inherited indexer or through GetInt, GetFloat or GetCell.
        /// </summary>
        public class DataRow_Shifts : DataRow
        {
            /// <summary>
            /// Parameterless constructor. It calls DataRow's parameterless constructor and passes
            /// it no headers or cells.
            /// </summary>
            public DataRow_Shifts() { }
            /// <summary>
            /// Passes headers, cellsRaw and forceCommas through unchanged and adds a fixed true as
            /// DataRow's fourth argument. DataRow_SocialReactions appends the same true, so rows in
            /// both sheets get that base setting alike.
            /// </summary>
            public DataRow_Shifts(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }
            /// <summary>
            /// Reads the id column as raw text through DataRow's string indexer, using the column
            /// name as the key. Every column below repeats this block of accessors with the same
            /// literal in each, so a renamed header has to be changed in all of that column's
            /// literals.
            /// </summary>
            public string id => this["id"];
            /// <summary>
            /// Gives an int view of the same cell. How text that is not a whole number converts is
            /// decided by GetInt, not by this class.
            /// </summary>
            public int id_int => GetInt("id");
            public float id_float => GetFloat("id");
            /// <summary>
            /// Returns the column as a string[] rather than one string. How the cell is divided
            /// into elements is set by GetCell.
            /// </summary>
            public string[] id_cell => GetCell("id");
            /// <summary>
            /// All four accessors use the literal enegy_loss exactly as written, so the literals
            /// and the data's header have to be kept in step.
            /// </summary>
            public string enegy_loss => this["enegy_loss"];
            public int enegy_loss_int => GetInt("enegy_loss");
            public float enegy_loss_float => GetFloat("enegy_loss");
            public string[] enegy_loss_cell => GetCell("enegy_loss");
            /// <summary>
            /// Offers both an int and a float view of the cell. The float view keeps any fractional
            /// part the cell holds, while the int view depends on how GetInt treats such text.
            /// </summary>
            public string energy_threshold => this["energy_threshold"];
            public int energy_threshold_int => GetInt("energy_threshold");
            public float energy_threshold_float => GetFloat("energy_threshold");
            public string[] energy_threshold_cell => GetCell("energy_threshold");
            /// <summary>
            /// exp_gain and the exp_gain_interval column below are separate columns with their own
            /// accessors, so reading one never reads the other's cell.
            /// </summary>
            public string exp_gain => this["exp_gain"];
            public int exp_gain_int => GetInt("exp_gain");
            public float exp_gain_float => GetFloat("exp_gain");
            public string[] exp_gain_cell => GetCell("exp_gain");
            public string exp_gain_interval => this["exp_gain_interval"];
            public int exp_gain_interval_int => GetInt("exp_gain_interval");
            public float exp_gain_interval_float => GetFloat("exp_gain_interval");
            public string[] exp_gain_interval_cell => GetCell("exp_gain_interval");
        }

        #endregion
        #region //////////// SocialReactions

        /// <summary>
        /// Sheet of social-reaction rows. Unlike DataSheet_Shifts it is not partial, so everything
        /// it adds is declared here: two constructors, the row factory, the interface indexer and
        /// one named property for each row key.
        /// </summary>
        public class DataSheet_SocialReactions : DataSheetBase<DataRow_SocialReactions>, IDataSheet
        {
            /// <summary>
            /// Parameterless constructor that only calls DataSheetBase's parameterless constructor;
            /// it supplies no file path.
            /// </summary>
            public DataSheet_SocialReactions() : base() { }
            /// <summary>
            /// Passes filePath and forceCommas to DataSheetBase without checking either. Within
            /// this class, rows are created only through the CreateRow override.
            /// </summary>
            public DataSheet_SocialReactions(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
            /// <summary>
            /// Overrides the base row factory. It accepts an affix argument but ignores it, and
            /// passes headers, cellsRaw and forceCommas to the three-argument row constructor,
            /// which appends the fixed true.
            /// </summary>
            protected override DataRow_SocialReactions CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) { return new DataRow_SocialReactions(headers, cellsRaw, forceCommas); }
            /// <summary>
            /// Explicit IDataSheet indexer, so code that holds the sheet only as IDataSheet gets
            /// the same rows typed as DataRow. Inside it, this[key] binds to the class's ordinary
            /// indexer, not back to this member, because an explicit interface member cannot be
            /// called by name through this. The lookup therefore does not recurse.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];
            /// <summary>
            /// Each key of the form trait_A_B_conflict names two traits in a fixed order, so
            /// trait_withdrawn_friendly_conflict and a key with the two traits swapped would be two
            /// separate lookups.
            /// </summary>
            public DataRow_SocialReactions trait_withdrawn_friendly_conflict => this["trait_withdrawn_friendly_conflict"];
            public DataRow_SocialReactions trait_withdrawn_helpful_conflict => this["trait_withdrawn_helpful_conflict"];
            public DataRow_SocialReactions trait_withdrawn_impulsive_conflict => this["trait_withdrawn_impulsive_conflict"];
            public DataRow_SocialReactions trait_withdrawn_idealist_conflict => this["trait_withdrawn_idealist_conflict"];
            public DataRow_SocialReactions trait_withdrawn_funny_conflict => this["trait_withdrawn_funny_conflict"];
            public DataRow_SocialReactions trait_withdrawn_warm_conflict => this["trait_withdrawn_warm_conflict"];
            public DataRow_SocialReactions trait_sadistic_caring_conflict => this["trait_sadistic_caring_conflict"];
            public DataRow_SocialReactions trait_sadistic_warm_conflict => this["trait_sadistic_warm_conflict"];
            public DataRow_SocialReactions trait_sadistic_composed_conflict => this["trait_sadistic_composed_conflict"];
            public DataRow_SocialReactions trait_insomniac_resilient_conflict => this["trait_insomniac_resilient_conflict"];
            public DataRow_SocialReactions trait_detached_restrained_conflict => this["trait_detached_restrained_conflict"];
            public DataRow_SocialReactions trait_detached_warm_conflict => this["trait_detached_warm_conflict"];
            public DataRow_SocialReactions trait_detached_funny_conflict => this["trait_detached_funny_conflict"];
            public DataRow_SocialReactions trait_detached_passionate_conflict => this["trait_detached_passionate_conflict"];
            public DataRow_SocialReactions trait_hysterical_composed_conflict => this["trait_hysterical_composed_conflict"];
            public DataRow_SocialReactions trait_hysterical_dependable_conflict => this["trait_hysterical_dependable_conflict"];
            public DataRow_SocialReactions trait_hysterical_compassionate_conflict => this["trait_hysterical_compassionate_conflict"];
            public DataRow_SocialReactions trait_bitter_funny_conflict => this["trait_bitter_funny_conflict"];
            public DataRow_SocialReactions trait_bitter_warm_conflict => this["trait_bitter_warm_conflict"];
            public DataRow_SocialReactions trait_bitter_passionate_conflict => this["trait_bitter_passionate_conflict"];
            public DataRow_SocialReactions trait_bitter_friendly_conflict => this["trait_bitter_friendly_conflict"];
            public DataRow_SocialReactions trait_eccentric_composed_conflict => this["trait_eccentric_composed_conflict"];
            public DataRow_SocialReactions trait_eccentric_friendly_conflict => this["trait_eccentric_friendly_conflict"];
            public DataRow_SocialReactions trait_eccentric_warm_conflict => this["trait_eccentric_warm_conflict"];
            public DataRow_SocialReactions trait_unwilling_ambitious_conflict => this["trait_unwilling_ambitious_conflict"];
            public DataRow_SocialReactions trait_unwilling_productive_conflict => this["trait_unwilling_productive_conflict"];
            public DataRow_SocialReactions trait_unwilling_innovative_conflict => this["trait_unwilling_innovative_conflict"];
            public DataRow_SocialReactions trait_substance_composed_conflict => this["trait_substance_composed_conflict"];
            public DataRow_SocialReactions trait_substance_ascetic_conflict => this["trait_substance_ascetic_conflict"];
            public DataRow_SocialReactions trait_substance_strict_conflict => this["trait_substance_strict_conflict"];
            public DataRow_SocialReactions trait_drinker_ascetic_conflict => this["trait_drinker_ascetic_conflict"];
            public DataRow_SocialReactions trait_reckless_composed_conflict => this["trait_reckless_composed_conflict"];
            public DataRow_SocialReactions trait_reckless_restrained_conflict => this["trait_reckless_restrained_conflict"];
            public DataRow_SocialReactions trait_reckless_helpful_conflict => this["trait_reckless_helpful_conflict"];
            public DataRow_SocialReactions trait_reckless_resilient_conflict => this["trait_reckless_resilient_conflict"];
            public DataRow_SocialReactions trait_aggressive_composed_conflict => this["trait_aggressive_composed_conflict"];
            public DataRow_SocialReactions trait_aggressive_caring_conflict => this["trait_aggressive_caring_conflict"];
            public DataRow_SocialReactions trait_aggressive_compassionate_conflict => this["trait_aggressive_compassionate_conflict"];
            public DataRow_SocialReactions trait_combative_funny_conflict => this["trait_combative_funny_conflict"];
            public DataRow_SocialReactions trait_combative_idealist_conflict => this["trait_combative_idealist_conflict"];
            public DataRow_SocialReactions trait_combative_passionate_conflict => this["trait_combative_passionate_conflict"];
            public DataRow_SocialReactions trait_combative_warm_conflict => this["trait_combative_warm_conflict"];
            public DataRow_SocialReactions trait_combative_productive_conflict => this["trait_combative_productive_conflict"];
            public DataRow_SocialReactions trait_apathetic_funny_conflict => this["trait_apathetic_funny_conflict"];
            public DataRow_SocialReactions trait_apathetic_idealist_conflict => this["trait_apathetic_idealist_conflict"];
            public DataRow_SocialReactions trait_apathetic_passionate_conflict => this["trait_apathetic_passionate_conflict"];
            public DataRow_SocialReactions trait_apathetic_warm_conflict => this["trait_apathetic_warm_conflict"];
            public DataRow_SocialReactions trait_apathetic_productive_conflict => this["trait_apathetic_productive_conflict"];
            public DataRow_SocialReactions trait_mean_friendly_conflict => this["trait_mean_friendly_conflict"];
            public DataRow_SocialReactions trait_mean_funny_conflict => this["trait_mean_funny_conflict"];
            /// <summary>
            /// Trait words can contain underscores of their own, as dead_serious here and
            /// problem_solver below do. Splitting these keys on underscores therefore does not
            /// reliably recover the two trait names.
            /// </summary>
            public DataRow_SocialReactions trait_mean_dead_serious_conflict => this["trait_mean_dead_serious_conflict"];
            public DataRow_SocialReactions trait_mean_compassionate_conflict => this["trait_mean_compassionate_conflict"];
            public DataRow_SocialReactions trait_mean_caring_conflict => this["trait_mean_caring_conflict"];
            public DataRow_SocialReactions trait_mean_helpful_conflict => this["trait_mean_helpful_conflict"];
            public DataRow_SocialReactions trait_impractical_productive_conflict => this["trait_impractical_productive_conflict"];
            public DataRow_SocialReactions trait_lazy_productive_conflict => this["trait_lazy_productive_conflict"];
            public DataRow_SocialReactions trait_lazy_innovative_conflict => this["trait_lazy_innovative_conflict"];
            public DataRow_SocialReactions trait_lazy_problem_solver_conflict => this["trait_lazy_problem_solver_conflict"];
            public DataRow_SocialReactions trait_lazy_helpful_conflict => this["trait_lazy_helpful_conflict"];
            public DataRow_SocialReactions trait_lazy_dependable_conflict => this["trait_lazy_dependable_conflict"];
            public DataRow_SocialReactions trait_lazy_idealist_conflict => this["trait_lazy_idealist_conflict"];
            public DataRow_SocialReactions trait_lazy_ambitious_conflict => this["trait_lazy_ambitious_conflict"];
            public DataRow_SocialReactions trait_flirty_dead_serious_conflict => this["trait_flirty_dead_serious_conflict"];
            public DataRow_SocialReactions trait_flirty_ascetic_conflict => this["trait_flirty_ascetic_conflict"];
            public DataRow_SocialReactions trait_flirty_composed_conflict => this["trait_flirty_composed_conflict"];
            public DataRow_SocialReactions trait_glutton_ascetic_conflict => this["trait_glutton_ascetic_conflict"];
            public DataRow_SocialReactions trait_glutton_composed_conflict => this["trait_glutton_composed_conflict"];
            public DataRow_SocialReactions trait_kleptomaniac_composed_conflict => this["trait_kleptomaniac_composed_conflict"];
            public DataRow_SocialReactions trait_kleptomaniac_idealist_conflict => this["trait_kleptomaniac_idealist_conflict"];
            public DataRow_SocialReactions trait_kleptomaniac_ambitions_conflict => this["trait_kleptomaniac_ambitions_conflict"];
            /// <summary>
            /// From here on, keys name single situations instead of trait pairs. lowMorale and
            /// highMorale are two separate rows rather than one row with a level, so the caller
            /// picks one by choosing the property.
            /// </summary>
            public DataRow_SocialReactions lowMorale => this["lowMorale"];
            public DataRow_SocialReactions highMorale => this["highMorale"];
            /// <summary>
            /// The numbered keys 1 to 3 are three distinct rows. This sheet neither picks among
            /// them nor cycles through them; that choice belongs to the caller.
            /// </summary>
            public DataRow_SocialReactions lowRedMed_physical1 => this["lowRedMed_physical1"];
            public DataRow_SocialReactions lowRedMed_physical2 => this["lowRedMed_physical2"];
            public DataRow_SocialReactions lowRedMed_physical3 => this["lowRedMed_physical3"];
            /// <summary>
            /// Keys marked with _conv are separate rows from their unmarked twins. Here the marker
            /// sits in the middle (lowRedMed_conv_physical1 beside lowRedMed_physical1), but in
            /// keys such as mistyWeather_conv it sits at the end. Building a key by appending _conv
            /// would therefore miss these rows.
            /// </summary>
            public DataRow_SocialReactions lowRedMed_conv_physical1 => this["lowRedMed_conv_physical1"];
            public DataRow_SocialReactions lowRedMed_conv_physical2 => this["lowRedMed_conv_physical2"];
            public DataRow_SocialReactions lowRedMed_conv_physical3 => this["lowRedMed_conv_physical3"];
            public DataRow_SocialReactions lowGreenMed_chemical1 => this["lowGreenMed_chemical1"];
            public DataRow_SocialReactions lowGreenMed_chemical2 => this["lowGreenMed_chemical2"];
            public DataRow_SocialReactions lowGreenMed_chemical3 => this["lowGreenMed_chemical3"];
            public DataRow_SocialReactions lowGreenMed_conv_chemical1 => this["lowGreenMed_conv_chemical1"];
            public DataRow_SocialReactions lowGreenMed_conv_chemical2 => this["lowGreenMed_conv_chemical2"];
            public DataRow_SocialReactions lowGreenMed_conv_chemical3 => this["lowGreenMed_conv_chemical3"];
            public DataRow_SocialReactions lowBlueMed_psychological1 => this["lowBlueMed_psychological1"];
            public DataRow_SocialReactions lowBlueMed_psychological2 => this["lowBlueMed_psychological2"];
            public DataRow_SocialReactions lowBlueMed_psychological3 => this["lowBlueMed_psychological3"];
            public DataRow_SocialReactions lowBlueMed_conv_psychological1 => this["lowBlueMed_conv_psychological1"];
            public DataRow_SocialReactions lowBlueMed_conv_psychological2 => this["lowBlueMed_conv_psychological2"];
            public DataRow_SocialReactions lowBlueMed_conv_psychological3 => this["lowBlueMed_conv_psychological3"];
            /// <summary>
            /// The three doctor rows differ only in the colour word at the end of the key. Each is
            /// its own lookup.
            /// </summary>
            public DataRow_SocialReactions lowMed_doctor_red => this["lowMed_doctor_red"];
            public DataRow_SocialReactions lowMed_doctor_green => this["lowMed_doctor_green"];
            public DataRow_SocialReactions lowMed_doctor_blue => this["lowMed_doctor_blue"];
            public DataRow_SocialReactions isPlague => this["isPlague"];
            public DataRow_SocialReactions manySick => this["manySick"];
            /// <summary>
            /// Some weather keys end in a job word, medic or soldier, and each ending is a separate
            /// row. mistyWeather is not split by job and pairs with mistyWeather_conv instead.
            /// </summary>
            public DataRow_SocialReactions rainyWeather_medic => this["rainyWeather_medic"];
            public DataRow_SocialReactions rainyWeather_soldier => this["rainyWeather_soldier"];
            public DataRow_SocialReactions mistyWeather => this["mistyWeather"];
            public DataRow_SocialReactions mistyWeather_conv => this["mistyWeather_conv"];
            public DataRow_SocialReactions coldWinter_medic => this["coldWinter_medic"];
            public DataRow_SocialReactions coldWinter_soldier => this["coldWinter_soldier"];
            /// <summary>
            /// The carryTo keys mix their forms: Operation has only numbered rows, Ads has both
            /// numbered and numbered _conv rows, and Admission, Rehab and Cemetary each have one
            /// _conv twin.
            /// </summary>
            public DataRow_SocialReactions carryToOperation1 => this["carryToOperation1"];
            public DataRow_SocialReactions carryToOperation2 => this["carryToOperation2"];
            public DataRow_SocialReactions carryToOperation3 => this["carryToOperation3"];
            public DataRow_SocialReactions carryToAdmission => this["carryToAdmission"];
            public DataRow_SocialReactions carryToAdmission_conv => this["carryToAdmission_conv"];
            public DataRow_SocialReactions carryToAds1 => this["carryToAds1"];
            public DataRow_SocialReactions carryToAds2 => this["carryToAds2"];
            public DataRow_SocialReactions carryToAds_conv1 => this["carryToAds_conv1"];
            public DataRow_SocialReactions carryToAds_conv2 => this["carryToAds_conv2"];
            public DataRow_SocialReactions carryToRehab => this["carryToRehab"];
            public DataRow_SocialReactions carryToRehab_conv => this["carryToRehab_conv"];
            public DataRow_SocialReactions carryToCemetary => this["carryToCemetary"];
            public DataRow_SocialReactions carryToCemetary_conv => this["carryToCemetary_conv"];
            public DataRow_SocialReactions goingToConstruction => this["goingToConstruction"];
            public DataRow_SocialReactions upgradeConstructed => this["upgradeConstructed"];
            /// <summary>
            /// artyleryInProgress and the two artlyeryEnd keys spell their stem differently. Each
            /// property returns only the row stored under its own literal, so the two spellings
            /// cannot be swapped for each other.
            /// </summary>
            public DataRow_SocialReactions artyleryInProgress => this["artyleryInProgress"];
            public DataRow_SocialReactions artlyeryEnd => this["artlyeryEnd"];
            public DataRow_SocialReactions artlyeryEnd_conv => this["artlyeryEnd_conv"];
            public DataRow_SocialReactions attackInProgress => this["attackInProgress"];
            public DataRow_SocialReactions attackEnd => this["attackEnd"];
            public DataRow_SocialReactions attackEnd_conv => this["attackEnd_conv"];
            public DataRow_SocialReactions soldiersInTrench => this["soldiersInTrench"];
            public DataRow_SocialReactions soldiersInTrench_conv => this["soldiersInTrench_conv"];
            public DataRow_SocialReactions bodiesCementary => this["bodiesCementary"];
            public DataRow_SocialReactions bodiesCementary_conv => this["bodiesCementary_conv"];
            public DataRow_SocialReactions manyAdmission => this["manyAdmission"];
            public DataRow_SocialReactions manyAdmission_conv => this["manyAdmission_conv"];
            public DataRow_SocialReactions manyCCS1 => this["manyCCS1"];
            public DataRow_SocialReactions manyCCS2 => this["manyCCS2"];
            public DataRow_SocialReactions lowFreight => this["lowFreight"];
            public DataRow_SocialReactions lowFreight_conv => this["lowFreight_conv"];
            public DataRow_SocialReactions lowFood => this["lowFood"];
            public DataRow_SocialReactions lowFood_conv => this["lowFood_conv"];
            public DataRow_SocialReactions smallRations => this["smallRations"];
            public DataRow_SocialReactions smallRations_conv => this["smallRations_conv"];
            /// <summary>
            /// smallRations_muchFood is a key of its own beside smallRations and smallRations_conv;
            /// the sheet does not build it from the other two.
            /// </summary>
            public DataRow_SocialReactions smallRations_muchFood => this["smallRations_muchFood"];
            public DataRow_SocialReactions bigRations => this["bigRations"];
            public DataRow_SocialReactions bigRations_conv => this["bigRations_conv"];
            public DataRow_SocialReactions manyHungry => this["manyHungry"];
            public DataRow_SocialReactions manyHungry_conv => this["manyHungry_conv"];
            public DataRow_SocialReactions manyStarving => this["manyStarving"];
            public DataRow_SocialReactions manyStarving_conv => this["manyStarving_conv"];
            /// <summary>
            /// The named accessors fix how many generic_Hospital rows can be reached by name. A
            /// further numbered row in the data would have no property, but it could still be
            /// fetched by key through the IDataSheet indexer.
            /// </summary>
            public DataRow_SocialReactions generic_Admission => this["generic_Admission"];
            public DataRow_SocialReactions generic_Admission_conv => this["generic_Admission_conv"];
            public DataRow_SocialReactions generic_Hospital1 => this["generic_Hospital1"];
            public DataRow_SocialReactions generic_Hospital2 => this["generic_Hospital2"];
            public DataRow_SocialReactions generic_Hospital3 => this["generic_Hospital3"];
            public DataRow_SocialReactions generic_Hospital4 => this["generic_Hospital4"];
            public DataRow_SocialReactions generic_Hospital5 => this["generic_Hospital5"];
            public DataRow_SocialReactions generic_Hospital6 => this["generic_Hospital6"];
            public DataRow_SocialReactions generic_SR => this["generic_SR"];
            public DataRow_SocialReactions generic_SR_songs => this["generic_SR_songs"];
            /// <summary>
            /// These shift and unit rows belong to the social-reaction sheet, not to
            /// DataSheet_Shifts. They therefore come back as DataRow_SocialReactions with the
            /// reaction columns.
            /// </summary>
            public DataRow_SocialReactions shiftStart => this["shiftStart"];
            public DataRow_SocialReactions shiftEnd => this["shiftEnd"];
            public DataRow_SocialReactions unitExhausted => this["unitExhausted"];
            public DataRow_SocialReactions unitExtremlyExhausted => this["unitExtremlyExhausted"];
            public DataRow_SocialReactions unitRested => this["unitRested"];
            public DataRow_SocialReactions onUnitCollapse => this["onUnitCollapse"];
            /// <summary>
            /// Operation outcomes use three numbered fail keys and three numbered success keys,
            /// each a separate row.
            /// </summary>
            public DataRow_SocialReactions operationFail1 => this["operationFail1"];
            public DataRow_SocialReactions operationFail2 => this["operationFail2"];
            public DataRow_SocialReactions operationFail3 => this["operationFail3"];
            public DataRow_SocialReactions operationSuccess1 => this["operationSuccess1"];
            public DataRow_SocialReactions operationSuccess2 => this["operationSuccess2"];
            public DataRow_SocialReactions operationSuccess3 => this["operationSuccess3"];
            public DataRow_SocialReactions rehabEnd => this["rehabEnd"];
            /// <summary>
            /// Build is the only key in this sheet that starts with a capital letter. The literal
            /// is passed exactly as written, capital B included.
            /// </summary>
            public DataRow_SocialReactions Build => this["Build"];
        }
        public partial class DataRow_SocialReactions : DataRow
        {
            /// <summary>
            /// Parameterless constructor that, like the one in DataRow_Shifts, passes nothing to
            /// DataRow.
            /// </summary>
            public DataRow_SocialReactions() { }
            /// <summary>
            /// The constructor CreateRow uses. It passes its three arguments through and appends
            /// the same fixed true as the Shifts row constructor.
            /// </summary>
            public DataRow_SocialReactions(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }
            /// <summary>
            /// Columns use the same accessor block as DataRow_Shifts, and each read looks the
            /// column up again by name.
            /// </summary>
            public string id => this["id"];
            public int id_int => GetInt("id");
            public float id_float => GetFloat("id");
            public string[] id_cell => GetCell("id");
            /// <summary>
            /// target_job and target_building are independent columns. This class does not check
            /// them against each other or against the prerequisite columns.
            /// </summary>
            public string target_job => this["target_job"];
            public int target_job_int => GetInt("target_job");
            public float target_job_float => GetFloat("target_job");
            public string[] target_job_cell => GetCell("target_job");
            public string target_building => this["target_building"];
            public int target_building_int => GetInt("target_building");
            public float target_building_float => GetFloat("target_building");
            public string[] target_building_cell => GetCell("target_building");
            /// <summary>
            /// These columns get int and float views just as every other column does, so the
            /// existence of an int accessor says nothing about whether the data holds numbers.
            /// </summary>
            public string prerequisite_type => this["prerequisite_type"];
            public int prerequisite_type_int => GetInt("prerequisite_type");
            public float prerequisite_type_float => GetFloat("prerequisite_type");
            public string[] prerequisite_type_cell => GetCell("prerequisite_type");
            public string prerequisite_building => this["prerequisite_building"];
            public int prerequisite_building_int => GetInt("prerequisite_building");
            public float prerequisite_building_float => GetFloat("prerequisite_building");
            public string[] prerequisite_building_cell => GetCell("prerequisite_building");
            public string prerequisite_resource => this["prerequisite_resource"];
            public int prerequisite_resource_int => GetInt("prerequisite_resource");
            public float prerequisite_resource_float => GetFloat("prerequisite_resource");
            public string[] prerequisite_resource_cell => GetCell("prerequisite_resource");
            /// <summary>
            /// The exact, min and max values are read independently. This class does not check that
            /// min is at most max, and it does not decide which of the three applies.
            /// </summary>
            public string prerequisite_value_exact => this["prerequisite_value_exact"];
            public int prerequisite_value_exact_int => GetInt("prerequisite_value_exact");
            public float prerequisite_value_exact_float => GetFloat("prerequisite_value_exact");
            public string[] prerequisite_value_exact_cell => GetCell("prerequisite_value_exact");
            public string prerequisite_value_min => this["prerequisite_value_min"];
            public int prerequisite_value_min_int => GetInt("prerequisite_value_min");
            public float prerequisite_value_min_float => GetFloat("prerequisite_value_min");
            public string[] prerequisite_value_min_cell => GetCell("prerequisite_value_min");
            public string prerequisite_value_max => this["prerequisite_value_max"];
            public int prerequisite_value_max_int => GetInt("prerequisite_value_max");
            public float prerequisite_value_max_float => GetFloat("prerequisite_value_max");
            public string[] prerequisite_value_max_cell => GetCell("prerequisite_value_max");
            /// <summary>
            /// chance can be read as text, int, float or string[]. For a fractional value the int
            /// and float views may differ, depending on how GetInt converts the text.
            /// </summary>
            public string chance => this["chance"];
            public int chance_int => GetInt("chance");
            public float chance_float => GetFloat("chance");
            public string[] chance_cell => GetCell("chance");
            /// <summary>
            /// effect_text and effect_sound both follow the full four-accessor pattern.
            /// </summary>
            public string effect_text => this["effect_text"];
            public int effect_text_int => GetInt("effect_text");
            public float effect_text_float => GetFloat("effect_text");
            public string[] effect_text_cell => GetCell("effect_text");
            public string effect_sound => this["effect_sound"];
            public int effect_sound_int => GetInt("effect_sound");
            public float effect_sound_float => GetFloat("effect_sound");
            public string[] effect_sound_cell => GetCell("effect_sound");
            /// <summary>
            /// effect_anim_trigger is the last column. It has string, int and float accessors but
            /// no _cell accessor, so this class offers no named string[] view of it.
            /// </summary>
            public string effect_anim_trigger => this["effect_anim_trigger"];
            public int effect_anim_trigger_int => GetInt("effect_anim_trigger");
            public float effect_anim_trigger_float => GetFloat("effect_anim_trigger");
        }

        #endregion
    }
}
