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
		public class DataSheet_Items : DataSheetBase<DataRow_Items>, IDataSheet
		{
			/// <summary>
			/// The empty constructor creates a sheet without reading a file.
			/// </summary>
			public DataSheet_Items() { }
			/// <summary>
			/// filePath and forceCommas are passed unchanged to DataSheetBase.
			/// </summary>
			public DataSheet_Items(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

			// Override CreateRow to create record specific row type
			protected override DataRow_Items CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) { return new DataRow_Items(headers, cellsRaw, forceCommas); }

			// Helper method to access rows indirectly (intellisense)
			DataRow IDataSheet.this[string key] { get { return this[key]; } }

			// Row accessors (intellisense)
			public DataRow_Items	military_drafts	{ get { return this["military_drafts"];	} }
			/// <summary>
			/// There are nine item keys, from military_drafts to hiring_pts; each accessor repeats
			/// the indexer lookup on every read.
			/// </summary>
			public DataRow_Items	freight	{ get { return this["freight"];	} }
			public DataRow_Items	food	{ get { return this["food"];	} }
			public DataRow_Items	alcohol	{ get { return this["alcohol"];	} }
			public DataRow_Items	physical_medicine	{ get { return this["physical_medicine"];	} }
			public DataRow_Items	chemical_medicine	{ get { return this["chemical_medicine"];	} }
			public DataRow_Items	psychological_medicine	{ get { return this["psychological_medicine"];	} }
			public DataRow_Items	dogs	{ get { return this["dogs"];	} }
			/// <summary>
			/// hiring_pts is an item row like the others, so it is read with the same DataRow_Items
			/// columns.
			/// </summary>
			public DataRow_Items	hiring_pts	{ get { return this["hiring_pts"];	} }
		}

		// Data row class representing an individual row
		public class DataRow_Items : DataRow
		{
			public DataRow_Items() { }
			/// <summary>
			/// The constructor forwards headers, raw cells, forceCommas and a constant true to
			/// DataRow; headers and cellsRaw must be in the same column order.
			/// </summary>
			public DataRow_Items(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }

			// Intellisense properties with type-parsing
			public string		id					{ get { return this["id"];					} }
			/// <summary>
			/// Each column is exposed as raw text, int, float and cell under one header literal,
			/// with no caching between reads.
			/// </summary>
			public int			id_int				{ get { return GetInt("id");				} }
			public float		id_float			{ get { return GetFloat("id");				} }
			public string[]		id_cell				{ get { return GetCell("id");				} }
			/// <summary>
			/// related_building and unlock_upgrade are stored as text; nothing here checks them
			/// against the buildings sheet, so a mismatched value only shows up where it is used.
			/// </summary>
			public string		related_building					{ get { return this["related_building"];					} }
			public int			related_building_int				{ get { return GetInt("related_building");				} }
			public float		related_building_float			{ get { return GetFloat("related_building");				} }
			public string[]		related_building_cell				{ get { return GetCell("related_building");				} }
			public string		unlock_upgrade					{ get { return this["unlock_upgrade"];					} }
			public int			unlock_upgrade_int				{ get { return GetInt("unlock_upgrade");				} }
			public float		unlock_upgrade_float			{ get { return GetFloat("unlock_upgrade");				} }
			public string[]		unlock_upgrade_cell				{ get { return GetCell("unlock_upgrade");				} }
			public string		slot_name					{ get { return this["slot_name"];					} }
			public int			slot_name_int				{ get { return GetInt("slot_name");				} }
			public float		slot_name_float			{ get { return GetFloat("slot_name");				} }
			public string[]		slot_name_cell				{ get { return GetCell("slot_name");				} }
			/// <summary>
			/// production_time and production_cost parse their own cells separately; a cell of 2.5
			/// suits the float view, while whole numbers fit either.
			/// </summary>
			public string		production_time					{ get { return this["production_time"];					} }
			public int			production_time_int				{ get { return GetInt("production_time");				} }
			public float		production_time_float			{ get { return GetFloat("production_time");				} }
			public string[]		production_time_cell				{ get { return GetCell("production_time");				} }
			public string		production_cost					{ get { return this["production_cost"];					} }
			public int			production_cost_int				{ get { return GetInt("production_cost");				} }
			public float		production_cost_float			{ get { return GetFloat("production_cost");				} }
			public string[]		production_cost_cell				{ get { return GetCell("production_cost");				} }
			public string		shop					{ get { return this["shop"];					} }
			public int			shop_int				{ get { return GetInt("shop");				} }
			public float		shop_float			{ get { return GetFloat("shop");				} }
			public string[]		shop_cell				{ get { return GetCell("shop");				} }
			/// <summary>
			/// warehouse_capacity is read per item row, so each item carries its own capacity value
			/// instead of sharing one.
			/// </summary>
			public string		warehouse_capacity					{ get { return this["warehouse_capacity"];					} }
			public int			warehouse_capacity_int				{ get { return GetInt("warehouse_capacity");				} }
			public float		warehouse_capacity_float			{ get { return GetFloat("warehouse_capacity");				} }
			public string[]		warehouse_capacity_cell				{ get { return GetCell("warehouse_capacity");				} }
			public string		shop_icon					{ get { return this["shop_icon"];					} }
			public int			shop_icon_int				{ get { return GetInt("shop_icon");				} }
			public float		shop_icon_float			{ get { return GetFloat("shop_icon");				} }
			public string[]		shop_icon_cell				{ get { return GetCell("shop_icon");				} }
			/// <summary>
			/// passive_income and passive_income_param are separate columns; the row does not
			/// combine them, so any calculation that uses both is done by the caller.
			/// </summary>
			public string		passive_income					{ get { return this["passive_income"];					} }
			public int			passive_income_int				{ get { return GetInt("passive_income");				} }
			public float		passive_income_float			{ get { return GetFloat("passive_income");				} }
			public string[]		passive_income_cell				{ get { return GetCell("passive_income");				} }
			public string		passive_income_param					{ get { return this["passive_income_param"];					} }
			public int			passive_income_param_int				{ get { return GetInt("passive_income_param");				} }
			public float		passive_income_param_float			{ get { return GetFloat("passive_income_param");				} }
			public string[]		passive_income_param_cell				{ get { return GetCell("passive_income_param");				} }
		}
		#endregion
	}
}
