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
		public partial class DataSheet_Buildings : DataSheetBase<DataRow_Buildings>, IDataSheet
		{
			// Row accessors (intellisense)
			public DataRow_Buildings	admission_tent_t1	{ get { return this["admission_tent_t1"];	} }
			/// <summary>
			/// Each accessor passes its literal key to the sheet's string indexer on every read and
			/// stores nothing, so the quoted string, not the property name, picks the row: renaming
			/// the property is harmless, but editing the string makes it look up a different row.
			/// </summary>
			public DataRow_Buildings	admission_tent_t2	{ get { return this["admission_tent_t2"];	} }
			public DataRow_Buildings	admission_tent_t3	{ get { return this["admission_tent_t3"];	} }
			/// <summary>
			/// Rows come in families that share a prefix and end in _t1, _t2 or _t3, so a tier is a
			/// separate row with its own key rather than a value inside one row.
			/// </summary>
			public DataRow_Buildings	engineering_depot_t1	{ get { return this["engineering_depot_t1"];	} }
			public DataRow_Buildings	engineering_depot_t2	{ get { return this["engineering_depot_t2"];	} }
			public DataRow_Buildings	engineering_depot_t3	{ get { return this["engineering_depot_t3"];	} }
			/// <summary>
			/// The hospital wards are three separate families, surgical, chemical and
			/// psychological, each with three tier keys of its own instead of one shared ward row.
			/// </summary>
			public DataRow_Buildings	hospital_surgical_ward_t1	{ get { return this["hospital_surgical_ward_t1"];	} }
			public DataRow_Buildings	hospital_surgical_ward_t2	{ get { return this["hospital_surgical_ward_t2"];	} }
			public DataRow_Buildings	hospital_surgical_ward_t3	{ get { return this["hospital_surgical_ward_t3"];	} }
			public DataRow_Buildings	hospital_chemical_ward_t1	{ get { return this["hospital_chemical_ward_t1"];	} }
			public DataRow_Buildings	hospital_chemical_ward_t2	{ get { return this["hospital_chemical_ward_t2"];	} }
			public DataRow_Buildings	hospital_chemical_ward_t3	{ get { return this["hospital_chemical_ward_t3"];	} }
			public DataRow_Buildings	hospital_psychological_ward_t1	{ get { return this["hospital_psychological_ward_t1"];	} }
			public DataRow_Buildings	hospital_psychological_ward_t2	{ get { return this["hospital_psychological_ward_t2"];	} }
			public DataRow_Buildings	hospital_psychological_ward_t3	{ get { return this["hospital_psychological_ward_t3"];	} }
			/// <summary>
			/// field_kitchen, pharmacy, rehab_tent, scout_tent, staff_lodging and warehouse each
			/// follow the same three-tier pattern as the entries above.
			/// </summary>
			public DataRow_Buildings	field_kitchen_t1	{ get { return this["field_kitchen_t1"];	} }
			public DataRow_Buildings	field_kitchen_t2	{ get { return this["field_kitchen_t2"];	} }
			public DataRow_Buildings	field_kitchen_t3	{ get { return this["field_kitchen_t3"];	} }
			public DataRow_Buildings	pharmacy_t1	{ get { return this["pharmacy_t1"];	} }
			public DataRow_Buildings	pharmacy_t2	{ get { return this["pharmacy_t2"];	} }
			public DataRow_Buildings	pharmacy_t3	{ get { return this["pharmacy_t3"];	} }
			public DataRow_Buildings	rehab_tent_t1	{ get { return this["rehab_tent_t1"];	} }
			public DataRow_Buildings	rehab_tent_t2	{ get { return this["rehab_tent_t2"];	} }
			public DataRow_Buildings	rehab_tent_t3	{ get { return this["rehab_tent_t3"];	} }
			public DataRow_Buildings	scout_tent_t1	{ get { return this["scout_tent_t1"];	} }
			public DataRow_Buildings	scout_tent_t2	{ get { return this["scout_tent_t2"];	} }
			public DataRow_Buildings	scout_tent_t3	{ get { return this["scout_tent_t3"];	} }
			public DataRow_Buildings	staff_lodging_t1	{ get { return this["staff_lodging_t1"];	} }
			public DataRow_Buildings	staff_lodging_t2	{ get { return this["staff_lodging_t2"];	} }
			public DataRow_Buildings	staff_lodging_t3	{ get { return this["staff_lodging_t3"];	} }
			public DataRow_Buildings	warehouse_t1	{ get { return this["warehouse_t1"];	} }
			public DataRow_Buildings	warehouse_t2	{ get { return this["warehouse_t2"];	} }
			public DataRow_Buildings	warehouse_t3	{ get { return this["warehouse_t3"];	} }
			/// <summary>
			/// cemetery_t1 and train_station_t1 have no _t2 or _t3 accessor, so code that forms a
			/// key by appending a higher tier suffix to these prefixes has no matching property
			/// here and has to pass the string to the indexer.
			/// </summary>
			public DataRow_Buildings	cemetery_t1	{ get { return this["cemetery_t1"];	} }
			public DataRow_Buildings	train_station_t1	{ get { return this["train_station_t1"];	} }
			/// <summary>
			/// casualty_clearing_station closes the list with all three tiers; a row added to the
			/// sheet needs a new line here only for typed access, because the indexer takes any key
			/// string.
			/// </summary>
			public DataRow_Buildings	casualty_clearing_station_t1	{ get { return this["casualty_clearing_station_t1"];	} }
			public DataRow_Buildings	casualty_clearing_station_t2	{ get { return this["casualty_clearing_station_t2"];	} }
			public DataRow_Buildings	casualty_clearing_station_t3	{ get { return this["casualty_clearing_station_t3"];	} }
		}

		// Data row class representing an individual row
		public class DataRow_Buildings : DataRow
		{
			/// <summary>
			/// The parameterless constructor passes nothing on to DataRow.
			/// </summary>
			public DataRow_Buildings() { }
			/// <summary>
			/// This constructor forwards the header names, the raw cell strings and forceCommas,
			/// plus a constant true, to the four-argument DataRow constructor; the order of headers
			/// must line up with cellsRaw for the names below to reach the right cells.
			/// </summary>
			public DataRow_Buildings(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }

			// Intellisense properties with type-parsing
			public string		id					{ get { return this["id"];					} }
			/// <summary>
			/// Every column below is exposed four ways under the same literal header name: raw text
			/// through the indexer, then GetInt, GetFloat and GetCell. No getter caches, so each
			/// read repeats the lookup and any parsing, and callers reading in a loop can keep the
			/// value in a local.
			/// </summary>
			public int			id_int				{ get { return GetInt("id");				} }
			public float		id_float			{ get { return GetFloat("id");				} }
			public string[]		id_cell				{ get { return GetCell("id");				} }
			/// <summary>
			/// id_no_tier is read from its own column and is not worked out from id by removing the
			/// suffix, so for a row such as admission_tent_t2 the sheet itself must hold the
			/// tierless text for the two columns to agree.
			/// </summary>
			public string		id_no_tier					{ get { return this["id_no_tier"];					} }
			public int			id_no_tier_int				{ get { return GetInt("id_no_tier");				} }
			public float		id_no_tier_float			{ get { return GetFloat("id_no_tier");				} }
			public string[]		id_no_tier_cell				{ get { return GetCell("id_no_tier");				} }
			/// <summary>
			/// build_time_int and build_time_float parse the same cell, so the right view depends
			/// on how the sheet writes the number: a cell of 2.5 suits the float view, while 30
			/// fits either.
			/// </summary>
			public string		build_time					{ get { return this["build_time"];					} }
			public int			build_time_int				{ get { return GetInt("build_time");				} }
			public float		build_time_float			{ get { return GetFloat("build_time");				} }
			public string[]		build_time_cell				{ get { return GetCell("build_time");				} }
			/// <summary>
			/// build_cost offers the same four views as build_time; the header string is spelled
			/// out in each getter, so renaming the column in the sheet means editing all four
			/// literals.
			/// </summary>
			public string		build_cost					{ get { return this["build_cost"];					} }
			public int			build_cost_int				{ get { return GetInt("build_cost");				} }
			public float		build_cost_float			{ get { return GetFloat("build_cost");				} }
			public string[]		build_cost_cell				{ get { return GetCell("build_cost");				} }
			/// <summary>
			/// param and value are general columns whose content is set by the data, so the caller
			/// picks whichever of the four views fits what a given row stores.
			/// </summary>
			public string		param					{ get { return this["param"];					} }
			public int			param_int				{ get { return GetInt("param");				} }
			public float		param_float			{ get { return GetFloat("param");				} }
			public string[]		param_cell				{ get { return GetCell("param");				} }
			public string		value					{ get { return this["value"];					} }
			public int			value_int				{ get { return GetInt("value");				} }
			public float		value_float			{ get { return GetFloat("value");				} }
			public string[]		value_cell				{ get { return GetCell("value");				} }
			/// <summary>
			/// slot_type and slot_count come from separate columns; nothing in this class checks
			/// one against the other.
			/// </summary>
			public string		slot_type					{ get { return this["slot_type"];					} }
			public int			slot_type_int				{ get { return GetInt("slot_type");				} }
			public float		slot_type_float			{ get { return GetFloat("slot_type");				} }
			public string[]		slot_type_cell				{ get { return GetCell("slot_type");				} }
			public string		slot_count					{ get { return this["slot_count"];					} }
			public int			slot_count_int				{ get { return GetInt("slot_count");				} }
			public float		slot_count_float			{ get { return GetFloat("slot_count");				} }
			public string[]		slot_count_cell				{ get { return GetCell("slot_count");				} }
			/// <summary>
			/// icon, like each column, is also offered as int and float, but those views only make
			/// sense when the cell holds a number.
			/// </summary>
			public string		icon					{ get { return this["icon"];					} }
			public int			icon_int				{ get { return GetInt("icon");				} }
			public float		icon_float			{ get { return GetFloat("icon");				} }
			public string[]		icon_cell				{ get { return GetCell("icon");				} }
			/// <summary>
			/// cycle_id and unit_id are stored as text that callers use as keys or ids; the row
			/// does not resolve them to other rows.
			/// </summary>
			public string		cycle_id					{ get { return this["cycle_id"];					} }
			public int			cycle_id_int				{ get { return GetInt("cycle_id");				} }
			public float		cycle_id_float			{ get { return GetFloat("cycle_id");				} }
			public string[]		cycle_id_cell				{ get { return GetCell("cycle_id");				} }
			public string		unit_id					{ get { return this["unit_id"];					} }
			public int			unit_id_int				{ get { return GetInt("unit_id");				} }
			public float		unit_id_float			{ get { return GetFloat("unit_id");				} }
			public string[]		unit_id_cell				{ get { return GetCell("unit_id");				} }
			/// <summary>
			/// override_icon_pool and warning_icon are plain icon columns read the same way as icon
			/// above.
			/// </summary>
			public string		override_icon_pool					{ get { return this["override_icon_pool"];					} }
			public int			override_icon_pool_int				{ get { return GetInt("override_icon_pool");				} }
			public float		override_icon_pool_float			{ get { return GetFloat("override_icon_pool");				} }
			public string[]		override_icon_pool_cell				{ get { return GetCell("override_icon_pool");				} }
			public string		warning_icon					{ get { return this["warning_icon"];					} }
			public int			warning_icon_int				{ get { return GetInt("warning_icon");				} }
			public float		warning_icon_float			{ get { return GetFloat("warning_icon");				} }
			public string[]		warning_icon_cell				{ get { return GetCell("warning_icon");				} }
			/// <summary>
			/// building_name_lockit is read raw like the other columns; the numeric views parse
			/// that same text.
			/// </summary>
			public string		building_name_lockit					{ get { return this["building_name_lockit"];					} }
			public int			building_name_lockit_int				{ get { return GetInt("building_name_lockit");				} }
			public float		building_name_lockit_float			{ get { return GetFloat("building_name_lockit");				} }
			public string[]		building_name_lockit_cell				{ get { return GetCell("building_name_lockit");				} }
		}
		#endregion
	}
}
