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
		public class DataSheet_Food : DataSheetBase<DataRow_Food>, IDataSheet
		{
			/// <summary>
			/// The empty constructor creates a sheet without reading a file.
			/// </summary>
			public DataSheet_Food() { }
			/// <summary>
			/// filePath and forceCommas are passed unchanged to DataSheetBase.
			/// </summary>
			public DataSheet_Food(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

			// Override CreateRow to create record specific row type
			protected override DataRow_Food CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) { return new DataRow_Food(headers, cellsRaw, forceCommas); }

			// Helper method to access rows indirectly (intellisense)
			DataRow IDataSheet.this[string key] { get { return this[key]; } }

			// Row accessors (intellisense)
			public DataRow_Food	half_rations	{ get { return this["half_rations"];	} }
			/// <summary>
			/// Only three rows have typed accessors here: half_rations, normal_rations and
			/// nutritious_rations. Other keys in the sheet are reachable only through the indexer.
			/// </summary>
			public DataRow_Food	normal_rations	{ get { return this["normal_rations"];	} }
			public DataRow_Food	nutritious_rations	{ get { return this["nutritious_rations"];	} }
		}

		// Data row class representing an individual row
		public class DataRow_Food : DataRow
		{
			public DataRow_Food() { }
			/// <summary>
			/// The constructor forwards headers, raw cells, forceCommas and a constant true to
			/// DataRow; headers and cellsRaw must be in the same column order.
			/// </summary>
			public DataRow_Food(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }

			// Intellisense properties with type-parsing
			public string		id					{ get { return this["id"];					} }
			/// <summary>
			/// Every column below has four views under one header literal, and each read repeats
			/// the lookup, since nothing is cached.
			/// </summary>
			public int			id_int				{ get { return GetInt("id");				} }
			public float		id_float			{ get { return GetFloat("id");				} }
			public string[]		id_cell				{ get { return GetCell("id");				} }
			/// <summary>
			/// The two consumption modifiers and food_morale_hit are numeric columns in practice; a
			/// cell such as 1.5 can be read as text through food_consumption_mod or parsed through
			/// food_consumption_mod_float.
			/// </summary>
			public string		food_consumption_mod					{ get { return this["food_consumption_mod"];					} }
			public int			food_consumption_mod_int				{ get { return GetInt("food_consumption_mod");				} }
			public float		food_consumption_mod_float			{ get { return GetFloat("food_consumption_mod");				} }
			public string[]		food_consumption_mod_cell				{ get { return GetCell("food_consumption_mod");				} }
			public string		alcohol_consumption_mod					{ get { return this["alcohol_consumption_mod"];					} }
			public int			alcohol_consumption_mod_int				{ get { return GetInt("alcohol_consumption_mod");				} }
			public float		alcohol_consumption_mod_float			{ get { return GetFloat("alcohol_consumption_mod");				} }
			public string[]		alcohol_consumption_mod_cell				{ get { return GetCell("alcohol_consumption_mod");				} }
			public string		food_morale_hit					{ get { return this["food_morale_hit"];					} }
			public int			food_morale_hit_int				{ get { return GetInt("food_morale_hit");				} }
			public float		food_morale_hit_float			{ get { return GetFloat("food_morale_hit");				} }
			public string[]		food_morale_hit_cell				{ get { return GetCell("food_morale_hit");				} }
			/// <summary>
			/// The card_ columns sit beside the numeric ones in the same row, so one row carries
			/// both the values and the text shown with them.
			/// </summary>
			public string		card_title					{ get { return this["card_title"];					} }
			public int			card_title_int				{ get { return GetInt("card_title");				} }
			public float		card_title_float			{ get { return GetFloat("card_title");				} }
			public string[]		card_title_cell				{ get { return GetCell("card_title");				} }
			public string		card_description					{ get { return this["card_description"];					} }
			public int			card_description_int				{ get { return GetInt("card_description");				} }
			public float		card_description_float			{ get { return GetFloat("card_description");				} }
			public string[]		card_description_cell				{ get { return GetCell("card_description");				} }
			public string		card_morale					{ get { return this["card_morale"];					} }
			public int			card_morale_int				{ get { return GetInt("card_morale");				} }
			public float		card_morale_float			{ get { return GetFloat("card_morale");				} }
			public string[]		card_morale_cell				{ get { return GetCell("card_morale");				} }
			public string		card_extra					{ get { return this["card_extra"];					} }
			public int			card_extra_int				{ get { return GetInt("card_extra");				} }
			public float		card_extra_float			{ get { return GetFloat("card_extra");				} }
			public string[]		card_extra_cell				{ get { return GetCell("card_extra");				} }
		}
		#endregion
	}
}
