/*
Summary: Easy data sheet access at runtime.
*/

using UnityEngine;

namespace Base
{
	public partial class GameData : Singleton<GameData>
	{
		#region [=====] DataSheet and Row Classes [=====]

		// Data sheet class containing multiple rows
		public class DataSheet_Feedback : DataSheetBase<DataRow_Feedback>, IDataSheet
		{
			/// <summary>
			/// The empty constructor creates a sheet without reading any file.
			/// </summary>
			public DataSheet_Feedback() { }
			/// <summary>
			/// filePath and forceCommas go straight to DataSheetBase; this class adds no handling
			/// of its own beyond the row factory and the accessors below.
			/// </summary>
			public DataSheet_Feedback(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

			// Override CreateRow to create record specific row type
			protected override DataRow_Feedback CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) { return new DataRow_Feedback(headers, cellsRaw, forceCommas); }

			// Helper method to access rows indirectly (intellisense)
			DataRow IDataSheet.this[string key] { get { return this[key]; } }

			// Row accessors (intellisense)
			public DataRow_Feedback	decision_amputate_doctor_1	{ get { return this["decision_amputate_doctor_1"];	} }
			/// <summary>
			/// Keys are numbered variants such as decision_amputate_doctor_1 to _7, each a separate
			/// row, so picking one by a computed number means building the string, for example
			/// decision_amputate_doctor_ followed by 3, and passing it to the indexer, since a
			/// property cannot be chosen by a number.
			/// </summary>
			public DataRow_Feedback	decision_amputate_doctor_2	{ get { return this["decision_amputate_doctor_2"];	} }
			public DataRow_Feedback	decision_amputate_doctor_3	{ get { return this["decision_amputate_doctor_3"];	} }
			public DataRow_Feedback	decision_amputate_doctor_4	{ get { return this["decision_amputate_doctor_4"];	} }
			public DataRow_Feedback	decision_amputate_doctor_5	{ get { return this["decision_amputate_doctor_5"];	} }
			public DataRow_Feedback	decision_amputate_doctor_6	{ get { return this["decision_amputate_doctor_6"];	} }
			public DataRow_Feedback	decision_amputate_doctor_7	{ get { return this["decision_amputate_doctor_7"];	} }
			/// <summary>
			/// Group sizes differ and must not be assumed equal: 7 amputate doctor, 6 amputate
			/// patient, 10 denied patient, 14 on_click patient, 15 operation doctor and 10
			/// operation patient keys.
			/// </summary>
			public DataRow_Feedback	decision_amputate_patient_1	{ get { return this["decision_amputate_patient_1"];	} }
			public DataRow_Feedback	decision_amputate_patient_2	{ get { return this["decision_amputate_patient_2"];	} }
			public DataRow_Feedback	decision_amputate_patient_3	{ get { return this["decision_amputate_patient_3"];	} }
			public DataRow_Feedback	decision_amputate_patient_4	{ get { return this["decision_amputate_patient_4"];	} }
			public DataRow_Feedback	decision_amputate_patient_5	{ get { return this["decision_amputate_patient_5"];	} }
			public DataRow_Feedback	decision_amputate_patient_6	{ get { return this["decision_amputate_patient_6"];	} }
			/// <summary>
			/// decision_denied_patient_10 shows the numbering is plain decimal with no zero
			/// padding, so a key built for index 10 is _10, not _010.
			/// </summary>
			public DataRow_Feedback	decision_denied_patient_1	{ get { return this["decision_denied_patient_1"];	} }
			public DataRow_Feedback	decision_denied_patient_2	{ get { return this["decision_denied_patient_2"];	} }
			public DataRow_Feedback	decision_denied_patient_3	{ get { return this["decision_denied_patient_3"];	} }
			public DataRow_Feedback	decision_denied_patient_4	{ get { return this["decision_denied_patient_4"];	} }
			public DataRow_Feedback	decision_denied_patient_5	{ get { return this["decision_denied_patient_5"];	} }
			public DataRow_Feedback	decision_denied_patient_6	{ get { return this["decision_denied_patient_6"];	} }
			public DataRow_Feedback	decision_denied_patient_7	{ get { return this["decision_denied_patient_7"];	} }
			public DataRow_Feedback	decision_denied_patient_8	{ get { return this["decision_denied_patient_8"];	} }
			public DataRow_Feedback	decision_denied_patient_9	{ get { return this["decision_denied_patient_9"];	} }
			public DataRow_Feedback	decision_denied_patient_10	{ get { return this["decision_denied_patient_10"];	} }
			/// <summary>
			/// The on_click patient group is the second largest at 14 keys; an upper bound for
			/// choosing among them has to come from this count or from the sheet, not from another
			/// group.
			/// </summary>
			public DataRow_Feedback	decision_on_click_patient_1	{ get { return this["decision_on_click_patient_1"];	} }
			public DataRow_Feedback	decision_on_click_patient_2	{ get { return this["decision_on_click_patient_2"];	} }
			public DataRow_Feedback	decision_on_click_patient_3	{ get { return this["decision_on_click_patient_3"];	} }
			public DataRow_Feedback	decision_on_click_patient_4	{ get { return this["decision_on_click_patient_4"];	} }
			public DataRow_Feedback	decision_on_click_patient_5	{ get { return this["decision_on_click_patient_5"];	} }
			public DataRow_Feedback	decision_on_click_patient_6	{ get { return this["decision_on_click_patient_6"];	} }
			public DataRow_Feedback	decision_on_click_patient_7	{ get { return this["decision_on_click_patient_7"];	} }
			public DataRow_Feedback	decision_on_click_patient_8	{ get { return this["decision_on_click_patient_8"];	} }
			public DataRow_Feedback	decision_on_click_patient_9	{ get { return this["decision_on_click_patient_9"];	} }
			public DataRow_Feedback	decision_on_click_patient_10	{ get { return this["decision_on_click_patient_10"];	} }
			public DataRow_Feedback	decision_on_click_patient_11	{ get { return this["decision_on_click_patient_11"];	} }
			public DataRow_Feedback	decision_on_click_patient_12	{ get { return this["decision_on_click_patient_12"];	} }
			public DataRow_Feedback	decision_on_click_patient_13	{ get { return this["decision_on_click_patient_13"];	} }
			public DataRow_Feedback	decision_on_click_patient_14	{ get { return this["decision_on_click_patient_14"];	} }
			/// <summary>
			/// The operation doctor group has the most entries, 15, and ends at
			/// decision_operation_doctor_15.
			/// </summary>
			public DataRow_Feedback	decision_operation_doctor_1	{ get { return this["decision_operation_doctor_1"];	} }
			public DataRow_Feedback	decision_operation_doctor_2	{ get { return this["decision_operation_doctor_2"];	} }
			public DataRow_Feedback	decision_operation_doctor_3	{ get { return this["decision_operation_doctor_3"];	} }
			public DataRow_Feedback	decision_operation_doctor_4	{ get { return this["decision_operation_doctor_4"];	} }
			public DataRow_Feedback	decision_operation_doctor_5	{ get { return this["decision_operation_doctor_5"];	} }
			public DataRow_Feedback	decision_operation_doctor_6	{ get { return this["decision_operation_doctor_6"];	} }
			public DataRow_Feedback	decision_operation_doctor_7	{ get { return this["decision_operation_doctor_7"];	} }
			public DataRow_Feedback	decision_operation_doctor_8	{ get { return this["decision_operation_doctor_8"];	} }
			public DataRow_Feedback	decision_operation_doctor_9	{ get { return this["decision_operation_doctor_9"];	} }
			public DataRow_Feedback	decision_operation_doctor_10	{ get { return this["decision_operation_doctor_10"];	} }
			public DataRow_Feedback	decision_operation_doctor_11	{ get { return this["decision_operation_doctor_11"];	} }
			public DataRow_Feedback	decision_operation_doctor_12	{ get { return this["decision_operation_doctor_12"];	} }
			public DataRow_Feedback	decision_operation_doctor_13	{ get { return this["decision_operation_doctor_13"];	} }
			public DataRow_Feedback	decision_operation_doctor_14	{ get { return this["decision_operation_doctor_14"];	} }
			public DataRow_Feedback	decision_operation_doctor_15	{ get { return this["decision_operation_doctor_15"];	} }
			/// <summary>
			/// The operation patient group runs from _1 to _10 and closes the list; a row added to
			/// the sheet past _10 can be read only through the indexer until a property is written
			/// for it.
			/// </summary>
			public DataRow_Feedback	decision_operation_patient_1	{ get { return this["decision_operation_patient_1"];	} }
			public DataRow_Feedback	decision_operation_patient_2	{ get { return this["decision_operation_patient_2"];	} }
			public DataRow_Feedback	decision_operation_patient_3	{ get { return this["decision_operation_patient_3"];	} }
			public DataRow_Feedback	decision_operation_patient_4	{ get { return this["decision_operation_patient_4"];	} }
			public DataRow_Feedback	decision_operation_patient_5	{ get { return this["decision_operation_patient_5"];	} }
			public DataRow_Feedback	decision_operation_patient_6	{ get { return this["decision_operation_patient_6"];	} }
			public DataRow_Feedback	decision_operation_patient_7	{ get { return this["decision_operation_patient_7"];	} }
			public DataRow_Feedback	decision_operation_patient_8	{ get { return this["decision_operation_patient_8"];	} }
			public DataRow_Feedback	decision_operation_patient_9	{ get { return this["decision_operation_patient_9"];	} }
			public DataRow_Feedback	decision_operation_patient_10	{ get { return this["decision_operation_patient_10"];	} }
		}

		// Data row class representing an individual row
		public class DataRow_Feedback : DataRow
		{
			/// <summary>
			/// The parameterless constructor passes nothing on to DataRow.
			/// </summary>
			public DataRow_Feedback() { }
			/// <summary>
			/// This constructor hands the headers, raw cells and forceCommas, plus a constant true,
			/// to DataRow; headers and cellsRaw must be in the same column order.
			/// </summary>
			public DataRow_Feedback(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }

			// Intellisense properties with type-parsing
			public string		key					{ get { return this["key"];					} }
			/// <summary>
			/// Each column gets four views under one header literal: raw text, GetInt, GetFloat and
			/// GetCell. Nothing is cached, so each access repeats the lookup.
			/// </summary>
			public int			key_int				{ get { return GetInt("key");				} }
			public float		key_float			{ get { return GetFloat("key");				} }
			public string[]		key_cell				{ get { return GetCell("key");				} }
			/// <summary>
			/// type is read as text; this class does not limit it to a fixed set of values.
			/// </summary>
			public string		type					{ get { return this["type"];					} }
			public int			type_int				{ get { return GetInt("type");				} }
			public float		type_float			{ get { return GetFloat("type");				} }
			public string[]		type_cell				{ get { return GetCell("type");				} }
			/// <summary>
			/// weight_int and weight_float parse the same cell, so a cell of 0.5 suits
			/// weight_float, while 2 fits either view.
			/// </summary>
			public string		weight					{ get { return this["weight"];					} }
			public int			weight_int				{ get { return GetInt("weight");				} }
			public float		weight_float			{ get { return GetFloat("weight");				} }
			public string[]		weight_cell				{ get { return GetCell("weight");				} }
			/// <summary>
			/// key_character is a separate column from key, and the row does not link the two.
			/// </summary>
			public string		key_character					{ get { return this["key_character"];					} }
			public int			key_character_int				{ get { return GetInt("key_character");				} }
			public float		key_character_float			{ get { return GetFloat("key_character");				} }
			public string[]		key_character_cell				{ get { return GetCell("key_character");				} }
			/// <summary>
			/// requirements, condition and range are read as text or through GetCell; the class
			/// does not check what they contain, so their format is set only by the sheet and by
			/// the code that reads them.
			/// </summary>
			public string		requirements					{ get { return this["requirements"];					} }
			public int			requirements_int				{ get { return GetInt("requirements");				} }
			public float		requirements_float			{ get { return GetFloat("requirements");				} }
			public string[]		requirements_cell				{ get { return GetCell("requirements");				} }
			public string		condition					{ get { return this["condition"];					} }
			public int			condition_int				{ get { return GetInt("condition");				} }
			public float		condition_float			{ get { return GetFloat("condition");				} }
			public string[]		condition_cell				{ get { return GetCell("condition");				} }
			public string		range					{ get { return this["range"];					} }
			public int			range_int				{ get { return GetInt("range");				} }
			public float		range_float			{ get { return GetFloat("range");				} }
			public string[]		range_cell				{ get { return GetCell("range");				} }
		}
		#endregion
	}
}
