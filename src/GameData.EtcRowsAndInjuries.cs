/*
 * Typed, read-only accessors over spreadsheet-style game data, nested inside the GameData
 * singleton. Each row class passes the header and raw cell arrays to its base row type. It then
 * exposes every column in four forms, all looked up by the column name written as a string
 * literal: the text through the base indexer, and int, float and string-array views through
 * GetInt, GetFloat and GetCell. The Injuries and AdInformation sheet classes derive from
 * DataSheetBase and override CreateRow so that the base sheet builds rows of the matching typed
 * class. Their named properties fetch fixed rows by key. None of these classes stores anything of
 * its own, so every property read goes back to the base lookup.
 */
using UnityEngine;
using Base;

namespace Base {
public partial class GameData : Singleton<GameData> {
	// GENERATED

	// Datapage "Etc_timeline_music_data"
	public partial class DataRow_Etc_timeline_music_data : DataRow_Etc {
		/// <summary>
		/// The only constructor declared for this row type. It forwards the headers, raw cells and
		/// forceCommas flag unchanged to DataRow_Etc, which owns the parsing.
		/// </summary>
		public DataRow_Etc_timeline_music_data(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// The four accessors for one column all use the same key, "battle_marker_time". If the
		/// sheet header is renamed, every string literal on this line has to change with it, or all
		/// four views stop finding the column.
		/// </summary>
		public string battle_marker_time => this["battle_marker_time"]; public int battle_marker_time_int => GetInt("battle_marker_time"); public float battle_marker_time_float => GetFloat("battle_marker_time"); public string[] battle_marker_time_cell => GetCell("battle_marker_time");
	}

	// Datapage "Etc_resource_icon"
	public class DataRow_Etc_resource_icon : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor runs the base type's parameterless constructor, so no
		/// headers or cells are supplied from this class.
		/// </summary>
		public DataRow_Etc_resource_icon() { }
		/// <summary>
		/// Forwards the parsed header row and this row's raw cells to DataRow_Etc, along with
		/// forceCommas, whose handling lives in the base.
		/// </summary>
		public DataRow_Etc_resource_icon(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// low_amount and high_amount, on the next line, are read independently. Nothing in this
		/// class checks that the low value is at most the high value.
		/// </summary>
		public string low_amount => this["low_amount"]; public int low_amount_int => GetInt("low_amount"); public float low_amount_float => GetFloat("low_amount"); public string[] low_amount_cell => GetCell("low_amount");
		public string high_amount => this["high_amount"]; public int high_amount_int => GetInt("high_amount"); public float high_amount_float => GetFloat("high_amount"); public string[] high_amount_cell => GetCell("high_amount");
		/// <summary>
		/// This column is separate from low_amount and has its own key, "low_amount_value". Reading
		/// one never touches the other.
		/// </summary>
		public string low_amount_value => this["low_amount_value"]; public int low_amount_value_int => GetInt("low_amount_value"); public float low_amount_value_float => GetFloat("low_amount_value"); public string[] low_amount_value_cell => GetCell("low_amount_value");
		/// <summary>
		/// Each property is an expression body, so each access calls the base lookup again instead
		/// of caching a converted value.
		/// </summary>
		public string max_scale_animation => this["max_scale_animation"]; public int max_scale_animation_int => GetInt("max_scale_animation"); public float max_scale_animation_float => GetFloat("max_scale_animation"); public string[] max_scale_animation_cell => GetCell("max_scale_animation");
		/// <summary>
		/// This is the last of five columns in this row type, which makes twenty accessors in
		/// total, four per column.
		/// </summary>
		public string scale_animation_speed => this["scale_animation_speed"]; public int scale_animation_speed_int => GetInt("scale_animation_speed"); public float scale_animation_speed_float => GetFloat("scale_animation_speed"); public string[] scale_animation_speed_cell => GetCell("scale_animation_speed");
	}

	// Datapage "Etc_upgrade_rules"
	public class DataRow_Etc_upgrade_rules : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no cell data from this class.
		/// </summary>
		public DataRow_Etc_upgrade_rules() { }
		/// <summary>
		/// Forwards headers, cells and forceCommas to DataRow_Etc unchanged.
		/// </summary>
		public DataRow_Etc_upgrade_rules(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// This row type has a single column, exposed as string, int, float and cell array.
		/// </summary>
		public string bonus_speed_add_worker => this["bonus_speed_add_worker"]; public int bonus_speed_add_worker_int => GetInt("bonus_speed_add_worker"); public float bonus_speed_add_worker_float => GetFloat("bonus_speed_add_worker"); public string[] bonus_speed_add_worker_cell => GetCell("bonus_speed_add_worker");
	}

	// Datapage "Etc_rest_data"
	public class DataRow_Etc_rest_data : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_rest_data() { }
		/// <summary>
		/// Passes the sheet data straight to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_rest_data(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// exhausted_threshold and the two thresholds below are read as unrelated columns. This
		/// class enforces no ordering between their values.
		/// </summary>
		public string exhausted_threshold => this["exhausted_threshold"]; public int exhausted_threshold_int => GetInt("exhausted_threshold"); public float exhausted_threshold_float => GetFloat("exhausted_threshold"); public string[] exhausted_threshold_cell => GetCell("exhausted_threshold");
		public string extremely_exhausted_threshold => this["extremely_exhausted_threshold"]; public int extremely_exhausted_threshold_int => GetInt("extremely_exhausted_threshold"); public float extremely_exhausted_threshold_float => GetFloat("extremely_exhausted_threshold"); public string[] extremely_exhausted_threshold_cell => GetCell("extremely_exhausted_threshold");
		/// <summary>
		/// The column key must match the sheet header "close_to_collapse_threshold" exactly for any
		/// of these four views to resolve.
		/// </summary>
		public string close_to_collapse_threshold => this["close_to_collapse_threshold"]; public int close_to_collapse_threshold_int => GetInt("close_to_collapse_threshold"); public float close_to_collapse_threshold_float => GetFloat("close_to_collapse_threshold"); public string[] close_to_collapse_threshold_cell => GetCell("close_to_collapse_threshold");
	}

	// Datapage "Etc_combat_power"
	public class DataRow_Etc_combat_power : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_combat_power() { }
		/// <summary>
		/// Forwards headers, cells and forceCommas to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_combat_power(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// spawn_min and spawn_max are separate lookups. Nothing here checks that the minimum does
		/// not exceed the maximum.
		/// </summary>
		public string spawn_min => this["spawn_min"]; public int spawn_min_int => GetInt("spawn_min"); public float spawn_min_float => GetFloat("spawn_min"); public string[] spawn_min_cell => GetCell("spawn_min");
		public string spawn_max => this["spawn_max"]; public int spawn_max_int => GetInt("spawn_max"); public float spawn_max_float => GetFloat("spawn_max"); public string[] spawn_max_cell => GetCell("spawn_max");
		/// <summary>
		/// upgrade_max and upgrade_chance, on the next line, are returned exactly as the base
		/// conversion produces them. This class applies no range or unit handling to them.
		/// </summary>
		public string upgrade_max => this["upgrade_max"]; public int upgrade_max_int => GetInt("upgrade_max"); public float upgrade_max_float => GetFloat("upgrade_max"); public string[] upgrade_max_cell => GetCell("upgrade_max");
		public string upgrade_chance => this["upgrade_chance"]; public int upgrade_chance_int => GetInt("upgrade_chance"); public float upgrade_chance_float => GetFloat("upgrade_chance"); public string[] upgrade_chance_cell => GetCell("upgrade_chance");
	}

	// Datapage "Etc_sending_soldiers"
	public class DataRow_Etc_sending_soldiers : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_sending_soldiers() { }
		/// <summary>
		/// Forwards the sheet data unchanged to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_sending_soldiers(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// morale_per_cp and drafts_per_cp, on the next line, are independent columns, each with
		/// its own key.
		/// </summary>
		public string morale_per_cp => this["morale_per_cp"]; public int morale_per_cp_int => GetInt("morale_per_cp"); public float morale_per_cp_float => GetFloat("morale_per_cp"); public string[] morale_per_cp_cell => GetCell("morale_per_cp");
		public string drafts_per_cp => this["drafts_per_cp"]; public int drafts_per_cp_int => GetInt("drafts_per_cp"); public float drafts_per_cp_float => GetFloat("drafts_per_cp"); public string[] drafts_per_cp_cell => GetCell("drafts_per_cp");
	}

	// Datapage "Etc_tooltip_data"
	public class DataRow_Etc_tooltip_data : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_tooltip_data() { }
		/// <summary>
		/// Forwards headers, cells and forceCommas to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_tooltip_data(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// This row type has one column. The int and float views both convert the same stored text
		/// through the base helpers.
		/// </summary>
		public string long_hover_time => this["long_hover_time"]; public int long_hover_time_int => GetInt("long_hover_time"); public float long_hover_time_float => GetFloat("long_hover_time"); public string[] long_hover_time_cell => GetCell("long_hover_time");
	}

	// Datapage "Etc_preferences"
	public class DataRow_Etc_preferences : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_preferences() { }
		/// <summary>
		/// Forwards the sheet data unchanged to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_preferences(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// change_time_required and change_chance, on the next line, are separate columns. This
		/// class does not link them.
		/// </summary>
		public string change_time_required => this["change_time_required"]; public int change_time_required_int => GetInt("change_time_required"); public float change_time_required_float => GetFloat("change_time_required"); public string[] change_time_required_cell => GetCell("change_time_required");
		public string change_chance => this["change_chance"]; public int change_chance_int => GetInt("change_chance"); public float change_chance_float => GetFloat("change_chance"); public string[] change_chance_cell => GetCell("change_chance");
		/// <summary>
		/// morale_reward and morale_reward_time_required, on the next line, are separate keys. Each
		/// of the four views re-reads its column on every access.
		/// </summary>
		public string morale_reward => this["morale_reward"]; public int morale_reward_int => GetInt("morale_reward"); public float morale_reward_float => GetFloat("morale_reward"); public string[] morale_reward_cell => GetCell("morale_reward");
		public string morale_reward_time_required => this["morale_reward_time_required"]; public int morale_reward_time_required_int => GetInt("morale_reward_time_required"); public float morale_reward_time_required_float => GetFloat("morale_reward_time_required"); public string[] morale_reward_time_required_cell => GetCell("morale_reward_time_required");
	}

	// Datapage "Etc_wound_tier_exp_mod"
	public class DataRow_Etc_wound_tier_exp_mod : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_wound_tier_exp_mod() { }
		/// <summary>
		/// Forwards headers, cells and forceCommas to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_wound_tier_exp_mod(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// The tier_1 through tier_3 columns each get their own four accessors. Adding a fourth
		/// tier means adding another line of the same shape with the key "tier_4".
		/// </summary>
		public string tier_1 => this["tier_1"]; public int tier_1_int => GetInt("tier_1"); public float tier_1_float => GetFloat("tier_1"); public string[] tier_1_cell => GetCell("tier_1");
		public string tier_2 => this["tier_2"]; public int tier_2_int => GetInt("tier_2"); public float tier_2_float => GetFloat("tier_2"); public string[] tier_2_cell => GetCell("tier_2");
		public string tier_3 => this["tier_3"]; public int tier_3_int => GetInt("tier_3"); public float tier_3_float => GetFloat("tier_3"); public string[] tier_3_cell => GetCell("tier_3");
	}

	// Datapage "Etc_fun_fact"
	public class DataRow_Etc_fun_fact : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_fun_fact() { }
		/// <summary>
		/// Forwards the sheet data unchanged to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_fun_fact(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// The property name matches the column key "count". The int view is just GetInt on that
		/// key; nothing else in this class reads it.
		/// </summary>
		public string count => this["count"]; public int count_int => GetInt("count"); public float count_float => GetFloat("count"); public string[] count_cell => GetCell("count");
	}

	// Datapage "Etc_draft_quests"
	public class DataRow_Etc_draft_quests : DataRow_Etc {
		/// <summary>
		/// The parameterless constructor supplies no row data here.
		/// </summary>
		public DataRow_Etc_draft_quests() { }
		/// <summary>
		/// Forwards headers, cells and forceCommas to DataRow_Etc.
		/// </summary>
		public DataRow_Etc_draft_quests(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas) { }
		/// <summary>
		/// Draft quest settings come as three difficulty levels, each with its own cd, reward and
		/// threshold column. That is nine columns, which makes thirty-six accessors.
		/// </summary>
		public string easy_cd => this["easy_cd"]; public int easy_cd_int => GetInt("easy_cd"); public float easy_cd_float => GetFloat("easy_cd"); public string[] easy_cd_cell => GetCell("easy_cd");
		public string medium_cd => this["medium_cd"]; public int medium_cd_int => GetInt("medium_cd"); public float medium_cd_float => GetFloat("medium_cd"); public string[] medium_cd_cell => GetCell("medium_cd");
		public string hard_cd => this["hard_cd"]; public int hard_cd_int => GetInt("hard_cd"); public float hard_cd_float => GetFloat("hard_cd"); public string[] hard_cd_cell => GetCell("hard_cd");
		/// <summary>
		/// The reward columns follow the same easy, medium and hard order as the cd columns above
		/// them.
		/// </summary>
		public string easy_reward => this["easy_reward"]; public int easy_reward_int => GetInt("easy_reward"); public float easy_reward_float => GetFloat("easy_reward"); public string[] easy_reward_cell => GetCell("easy_reward");
		public string medium_reward => this["medium_reward"]; public int medium_reward_int => GetInt("medium_reward"); public float medium_reward_float => GetFloat("medium_reward"); public string[] medium_reward_cell => GetCell("medium_reward");
		public string hard_reward => this["hard_reward"]; public int hard_reward_int => GetInt("hard_reward"); public float hard_reward_float => GetFloat("hard_reward"); public string[] hard_reward_cell => GetCell("hard_reward");
		public string easy_threshold => this["easy_threshold"]; public int easy_threshold_int => GetInt("easy_threshold"); public float easy_threshold_float => GetFloat("easy_threshold"); public string[] easy_threshold_cell => GetCell("easy_threshold");
		public string medium_threshold => this["medium_threshold"]; public int medium_threshold_int => GetInt("medium_threshold"); public float medium_threshold_float => GetFloat("medium_threshold"); public string[] medium_threshold_cell => GetCell("medium_threshold");
		/// <summary>
		/// The key literal "hard_treshold" is spelled differently from "easy_threshold" and
		/// "medium_threshold". The lookup only resolves if the sheet header uses exactly this
		/// spelling, so renaming the property is harmless but changing the string is not.
		/// </summary>
		public string hard_treshold => this["hard_treshold"]; public int hard_treshold_int => GetInt("hard_treshold"); public float hard_treshold_float => GetFloat("hard_treshold"); public string[] hard_treshold_cell => GetCell("hard_treshold");
	}

	// Datasheet "Injuries"
	public class DataSheet_Injuries : DataSheetBase<DataRow_Injuries>, IDataSheet {
		/// <summary>
		/// The parameterless constructor runs the DataSheetBase default constructor, so no file is
		/// loaded from this class.
		/// </summary>
		public DataSheet_Injuries() { }
		/// <summary>
		/// Passes the file path and forceCommas to DataSheetBase, which handles reading the sheet.
		/// </summary>
		public DataSheet_Injuries(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
		/// <summary>
		/// The factory hook the base sheet uses to build each row. The affix argument is accepted
		/// but not passed on, and every row comes back as a DataRow_Injuries.
		/// </summary>
		protected override DataRow_Injuries CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) => new DataRow_Injuries(headers, cellsRaw, forceCommas);
		/// <summary>
		/// An explicit interface implementation. Code holding this sheet as an IDataSheet gets the
		/// same row as the typed indexer, but typed only as DataRow.
		/// </summary>
		DataRow IDataSheet.this[string key] => this[key];

		/// <summary>
		/// Twelve named rows, four kinds times three tiers. Each property calls the typed indexer
		/// with a fixed key on every access, so a key missing from the sheet behaves however that
		/// indexer handles it.
		/// </summary>
		public DataRow_Injuries physical_1 => this["physical_1"];
		public DataRow_Injuries physical_2 => this["physical_2"];
		public DataRow_Injuries physical_3 => this["physical_3"];
		/// <summary>
		/// The chemical rows follow the same suffix pattern as the physical rows, _1 to _3.
		/// </summary>
		public DataRow_Injuries chemical_1 => this["chemical_1"];
		public DataRow_Injuries chemical_2 => this["chemical_2"];
		public DataRow_Injuries chemical_3 => this["chemical_3"];
		/// <summary>
		/// The psychological rows use the same _1 to _3 suffix pattern.
		/// </summary>
		public DataRow_Injuries psychological_1 => this["psychological_1"];
		public DataRow_Injuries psychological_2 => this["psychological_2"];
		public DataRow_Injuries psychological_3 => this["psychological_3"];
		/// <summary>
		/// The disease rows use the same _1 to _3 suffix pattern, which completes the twelve keys.
		/// </summary>
		public DataRow_Injuries disease_1 => this["disease_1"];
		public DataRow_Injuries disease_2 => this["disease_2"];
		public DataRow_Injuries disease_3 => this["disease_3"];
	}

	// Datapage "Injuries"
	public class DataRow_Injuries : DataRow {
		/// <summary>
		/// The parameterless constructor runs the DataRow default constructor, so no cell data is
		/// supplied from this class.
		/// </summary>
		public DataRow_Injuries() { }
		/// <summary>
		/// Unlike the Etc rows, this constructor derives from DataRow directly and passes a fourth
		/// argument, true, to the base constructor along with headers, cells and forceCommas.
		/// </summary>
		public DataRow_Injuries(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }
		/// <summary>
		/// The id column is exposed like any other column, in string, int, float and cell-array
		/// form.
		/// </summary>
		public string id => this["id"]; public int id_int => GetInt("id"); public float id_float => GetFloat("id"); public string[] id_cell => GetCell("id");
		/// <summary>
		/// type and tier, on the next line, are plain columns here. Nothing in this class ties them
		/// to the row keys used by DataSheet_Injuries.
		/// </summary>
		public string type => this["type"]; public int type_int => GetInt("type"); public float type_float => GetFloat("type"); public string[] type_cell => GetCell("type");
		public string tier => this["tier"]; public int tier_int => GetInt("tier"); public float tier_float => GetFloat("tier"); public string[] tier_cell => GetCell("tier");
		/// <summary>
		/// hp_depletion and the op_ columns below are each read through their own key, so the
		/// twenty-one columns of this row type are independent.
		/// </summary>
		public string hp_depletion => this["hp_depletion"]; public int hp_depletion_int => GetInt("hp_depletion"); public float hp_depletion_float => GetFloat("hp_depletion"); public string[] hp_depletion_cell => GetCell("hp_depletion");
		public string op_time => this["op_time"]; public int op_time_int => GetInt("op_time"); public float op_time_float => GetFloat("op_time"); public string[] op_time_cell => GetCell("op_time");
		public string op_cost => this["op_cost"]; public int op_cost_int => GetInt("op_cost"); public float op_cost_float => GetFloat("op_cost"); public string[] op_cost_cell => GetCell("op_cost");
		public string op_energy_cost => this["op_energy_cost"]; public int op_energy_cost_int => GetInt("op_energy_cost"); public float op_energy_cost_float => GetFloat("op_energy_cost"); public string[] op_energy_cost_cell => GetCell("op_energy_cost");
		public string rehab_time => this["rehab_time"]; public int rehab_time_int => GetInt("rehab_time"); public float rehab_time_float => GetFloat("rehab_time"); public string[] rehab_time_cell => GetCell("rehab_time");
		public string comp_structure => this["comp_structure"]; public int comp_structure_int => GetInt("comp_structure"); public float comp_structure_float => GetFloat("comp_structure"); public string[] comp_structure_cell => GetCell("comp_structure");
		/// <summary>
		/// The three op_chance columns, fail, comp and simp, are returned as separate values. This
		/// class does not check that they add up to any total.
		/// </summary>
		public string op_chance_fail => this["op_chance_fail"]; public int op_chance_fail_int => GetInt("op_chance_fail"); public float op_chance_fail_float => GetFloat("op_chance_fail"); public string[] op_chance_fail_cell => GetCell("op_chance_fail");
		public string op_chance_comp => this["op_chance_comp"]; public int op_chance_comp_int => GetInt("op_chance_comp"); public float op_chance_comp_float => GetFloat("op_chance_comp"); public string[] op_chance_comp_cell => GetCell("op_chance_comp");
		public string op_chance_simp => this["op_chance_simp"]; public int op_chance_simp_int => GetInt("op_chance_simp"); public float op_chance_simp_float => GetFloat("op_chance_simp"); public string[] op_chance_simp_cell => GetCell("op_chance_simp");
		/// <summary>
		/// The three md_wounded columns are healed, invalid and died, each a separate lookup.
		/// </summary>
		public string md_wounded_healed => this["md_wounded_healed"]; public int md_wounded_healed_int => GetInt("md_wounded_healed"); public float md_wounded_healed_float => GetFloat("md_wounded_healed"); public string[] md_wounded_healed_cell => GetCell("md_wounded_healed");
		public string md_wounded_invalid => this["md_wounded_invalid"]; public int md_wounded_invalid_int => GetInt("md_wounded_invalid"); public float md_wounded_invalid_float => GetFloat("md_wounded_invalid"); public string[] md_wounded_invalid_cell => GetCell("md_wounded_invalid");
		public string md_wounded_died => this["md_wounded_died"]; public int md_wounded_died_int => GetInt("md_wounded_died"); public float md_wounded_died_float => GetFloat("md_wounded_died"); public string[] md_wounded_died_cell => GetCell("md_wounded_died");
		/// <summary>
		/// The four morale columns, mercy, op, other and heal, are independent keys.
		/// </summary>
		public string morale_mercy => this["morale_mercy"]; public int morale_mercy_int => GetInt("morale_mercy"); public float morale_mercy_float => GetFloat("morale_mercy"); public string[] morale_mercy_cell => GetCell("morale_mercy");
		public string morale_op => this["morale_op"]; public int morale_op_int => GetInt("morale_op"); public float morale_op_float => GetFloat("morale_op"); public string[] morale_op_cell => GetCell("morale_op");
		public string morale_other => this["morale_other"]; public int morale_other_int => GetInt("morale_other"); public float morale_other_float => GetFloat("morale_other"); public string[] morale_other_cell => GetCell("morale_other");
		public string morale_heal => this["morale_heal"]; public int morale_heal_int => GetInt("morale_heal"); public float morale_heal_float => GetFloat("morale_heal"); public string[] morale_heal_cell => GetCell("morale_heal");
		/// <summary>
		/// reapear_time_min and reapear_time_max, on the next line, must match the sheet's header
		/// spelling exactly. Nothing here checks that min is at most max.
		/// </summary>
		public string reapear_time_min => this["reapear_time_min"]; public int reapear_time_min_int => GetInt("reapear_time_min"); public float reapear_time_min_float => GetFloat("reapear_time_min"); public string[] reapear_time_min_cell => GetCell("reapear_time_min");
		public string reapear_time_max => this["reapear_time_max"]; public int reapear_time_max_int => GetInt("reapear_time_max"); public float reapear_time_max_float => GetFloat("reapear_time_max"); public string[] reapear_time_max_cell => GetCell("reapear_time_max");
	}

	// Datasheet "AdInformation"
	public partial class DataSheet_AdInformation : DataSheetBase<DataRow_AdInformation>, IDataSheet {
		/// <summary>
		/// The parameterless constructor runs the DataSheetBase default constructor with no file.
		/// </summary>
		public DataSheet_AdInformation() { }
		/// <summary>
		/// Passes the file path and forceCommas to DataSheetBase for loading.
		/// </summary>
		public DataSheet_AdInformation(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
		/// <summary>
		/// Builds each row of this sheet as a DataRow_AdInformation and does not use the affix
		/// argument.
		/// </summary>
		protected override DataRow_AdInformation CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) => new DataRow_AdInformation(headers, cellsRaw, forceCommas);
		/// <summary>
		/// The explicit IDataSheet indexer returns the same row as the typed indexer, viewed as
		/// DataRow.
		/// </summary>
		DataRow IDataSheet.this[string key] => this[key];

		/// <summary>
		/// Forty-two named rows, each a fixed-key lookup repeated on every read. The birthday keys
		/// come first, then one key per role suffix.
		/// </summary>
		public DataRow_AdInformation ad_birthday => this["ad_birthday"];
		public DataRow_AdInformation ad_birthday_soldier => this["ad_birthday_soldier"];
		public DataRow_AdInformation ad_birthday_doctor => this["ad_birthday_doctor"];
		public DataRow_AdInformation ad_birthday_medic => this["ad_birthday_medic"];
		public DataRow_AdInformation ad_birthday_nurse => this["ad_birthday_nurse"];
		public DataRow_AdInformation ad_birthday_engineer => this["ad_birthday_engineer"];
		public DataRow_AdInformation ad_birthday_scout => this["ad_birthday_scout"];
		public DataRow_AdInformation ad_birthday_civilian => this["ad_birthday_civilian"];
		/// <summary>
		/// The two gender keys are looked up the same way as the other rows.
		/// </summary>
		public DataRow_AdInformation ad_gender_female => this["ad_gender_female"];
		public DataRow_AdInformation ad_gender_male => this["ad_gender_male"];
		/// <summary>
		/// The age keys use underscores for ranges, such as 20_21 and 30_34. They must match the
		/// sheet's row keys exactly.
		/// </summary>
		public DataRow_AdInformation ad_age_17_minus => this["ad_age_17_minus"];
		public DataRow_AdInformation ad_age_18 => this["ad_age_18"];
		public DataRow_AdInformation ad_age_19 => this["ad_age_19"];
		public DataRow_AdInformation ad_age_20_21 => this["ad_age_20_21"];
		public DataRow_AdInformation ad_age_22 => this["ad_age_22"];
		public DataRow_AdInformation ad_age_23 => this["ad_age_23"];
		public DataRow_AdInformation ad_age_24 => this["ad_age_24"];
		public DataRow_AdInformation ad_age_25 => this["ad_age_25"];
		public DataRow_AdInformation ad_age_26 => this["ad_age_26"];
		public DataRow_AdInformation ad_age_27 => this["ad_age_27"];
		public DataRow_AdInformation ad_age_28 => this["ad_age_28"];
		public DataRow_AdInformation ad_age_29 => this["ad_age_29"];
		public DataRow_AdInformation ad_age_30_34 => this["ad_age_30_34"];
		public DataRow_AdInformation ad_age_35_44 => this["ad_age_35_44"];
		public DataRow_AdInformation ad_age_45_plus => this["ad_age_45_plus"];
		/// <summary>
		/// The rank keys run from rank1 to rank13 with no zero padding, so "ad_age_range_rank10" is
		/// its own key.
		/// </summary>
		public DataRow_AdInformation ad_age_range_rank1 => this["ad_age_range_rank1"];
		public DataRow_AdInformation ad_age_range_rank2 => this["ad_age_range_rank2"];
		public DataRow_AdInformation ad_age_range_rank3 => this["ad_age_range_rank3"];
		public DataRow_AdInformation ad_age_range_rank4 => this["ad_age_range_rank4"];
		public DataRow_AdInformation ad_age_range_rank5 => this["ad_age_range_rank5"];
		public DataRow_AdInformation ad_age_range_rank6 => this["ad_age_range_rank6"];
		public DataRow_AdInformation ad_age_range_rank7 => this["ad_age_range_rank7"];
		public DataRow_AdInformation ad_age_range_rank8 => this["ad_age_range_rank8"];
		public DataRow_AdInformation ad_age_range_rank9 => this["ad_age_range_rank9"];
		public DataRow_AdInformation ad_age_range_rank10 => this["ad_age_range_rank10"];
		public DataRow_AdInformation ad_age_range_rank11 => this["ad_age_range_rank11"];
		public DataRow_AdInformation ad_age_range_rank12 => this["ad_age_range_rank12"];
		public DataRow_AdInformation ad_age_range_rank13 => this["ad_age_range_rank13"];
		/// <summary>
		/// The join date key stands on its own, outside the age and marital groups.
		/// </summary>
		public DataRow_AdInformation ad_join_date => this["ad_join_date"];
		/// <summary>
		/// The three married keys end in _male. Only these three are named here.
		/// </summary>
		public DataRow_AdInformation ad_married_no_male => this["ad_married_no_male"];
		public DataRow_AdInformation ad_married_yes_male => this["ad_married_yes_male"];
		public DataRow_AdInformation ad_married_widower_male => this["ad_married_widower_male"];
	}
}
}
