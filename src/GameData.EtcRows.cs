using UnityEngine;
using Base;
using UnityEngine.Events;

namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
        #region Sheet

        public partial class DataSheet_Etc : DataSheetBase<DataRow_Etc>, IDataSheet
        {
            #region Accesser

            /// <summary>
            /// Each sheet accessor looks up a row by a fixed key string. That string must match the
            /// row key in the table exactly, or the property returns null.
            /// </summary>
            public DataRow_Etc_preferences preferences
            {
                get
                {
                    // The "as" cast yields null instead of throwing when the row is absent or was
                    // built as another row type, so callers must check for null before reading a
                    // column.
                    return this["preferences"] as DataRow_Etc_preferences;
                }
            }

            public DataRow_Etc_wound_tier_exp_mod wound_tier_exp_mod
            {
                get
                {
                    // Null is returned unless the row stored under this key was built as
                    // DataRow_Etc_wound_tier_exp_mod. The key and the target type must be kept in
                    // step.
                    return this["wound_tier_exp_mod"] as DataRow_Etc_wound_tier_exp_mod;
                }
            }

            public DataRow_Etc_fun_fact fun_fact
            {
                get
                {
                    // Null is returned unless the "fun_fact" row has the DataRow_Etc_fun_fact
                    // type, the same as the other accessors.
                    return this["fun_fact"] as DataRow_Etc_fun_fact;
                }
            }

            public DataRow_Etc_draft_quests draft_quests
            {
                get
                {
                    // Null is returned unless the "draft_quests" row has the
                    // DataRow_Etc_draft_quests type, the same as the other accessors.
                    return this["draft_quests"] as DataRow_Etc_draft_quests;
                }
            }

            #endregion
        }
        #endregion // Sheet

        #region Row

        #region Default

        /// <summary>
        /// Base type for every row of the Etc sheet. Each subrow constructor chains to the
        /// constructor here, so all subrows pass the same fixed fourth argument to DataRow.
        /// </summary>
        public class DataRow_Etc : DataRow
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc()
            : base()
            {

            }
            /// <summary>
            /// The fourth base argument is always true for this sheet and cannot be set by subrows,
            /// because their constructors take only three parameters.
            /// </summary>
            public DataRow_Etc(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas, true)
            {
            }
            #endregion
        }

        #region Subrow
        /// <summary>
        /// Each column below is exposed four ways: raw text, int, float and cells. All four read
        /// the same header key, so renaming a column means changing all four strings together.
        /// </summary>
        public class DataRow_Etc_resting_rules : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_resting_rules()
            : base()
            {

            }
            /// <summary>
            /// Subrow constructors add nothing of their own. Parsing of the headers and cells
            /// happens entirely in the base chain.
            /// </summary>
            public DataRow_Etc_resting_rules(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            /// <summary>
            /// The string view returns the cell exactly as read from the table.
            /// </summary>
            public string time { get { return this["time"]; } }
            /// <summary>
            /// The int and float views parse the same cell on each access, so frequent callers may
            /// want to cache the result.
            /// </summary>
            public int time_int { get { return GetInt("time"); } }
            public float time_float { get { return GetFloat("time"); } }
            /// <summary>
            /// The cell view returns the parts of the cell as an array. Use it where a column holds
            /// more than one value.
            /// </summary>
            public string[] time_cell { get { return GetCell("time"); } }
            /// <summary>
            /// wake_up_min sits in the same row as time, so both are always read from one row
            /// instance.
            /// </summary>
            public string wake_up_min { get { return this["wake_up_min"]; } }
            public int wake_up_min_int { get { return GetInt("wake_up_min"); } }
            public float wake_up_min_float { get { return GetFloat("wake_up_min"); } }
            public string[] wake_up_min_cell { get { return GetCell("wake_up_min"); } }
            #endregion
        }
        /// <summary>
        /// Holds a single time column. Its key string matches the one in resting_rules, but it is a
        /// separate row, so the two values are independent.
        /// </summary>
        public class DataRow_Etc_wound_identify : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_wound_identify()
            : base()
            {

            }
            public DataRow_Etc_wound_identify(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string time { get { return this["time"]; } }
            public int time_int { get { return GetInt("time"); } }
            public float time_float { get { return GetFloat("time"); } }
            public string[] time_cell { get { return GetCell("time"); } }
            #endregion
        }
        /// <summary>
        /// Holds a single rehab_time column for the nurse rehab modifier row.
        /// </summary>
        public class DataRow_Etc_nurse_rehab_mod : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_nurse_rehab_mod()
            : base()
            {

            }
            public DataRow_Etc_nurse_rehab_mod(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            /// <summary>
            /// The header key here is rehab_time, not time, so this row cannot be read through the
            /// time accessors of other rows.
            /// </summary>
            public string rehab_time { get { return this["rehab_time"]; } }
            public int rehab_time_int { get { return GetInt("rehab_time"); } }
            public float rehab_time_float { get { return GetFloat("rehab_time"); } }
            public string[] rehab_time_cell { get { return GetCell("rehab_time"); } }
            #endregion
        }
        /// <summary>
        /// Holds a single at_hp_slow column. hunger_data and starvation_data have a similarly named
        /// nurse_at_hp_slow column, but that is a different key.
        /// </summary>
        public class DataRow_Etc_nurse_admission_mod : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_nurse_admission_mod()
            : base()
            {

            }
            public DataRow_Etc_nurse_admission_mod(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string at_hp_slow { get { return this["at_hp_slow"]; } }
            public int at_hp_slow_int { get { return GetInt("at_hp_slow"); } }
            public float at_hp_slow_float { get { return GetFloat("at_hp_slow"); } }
            public string[] at_hp_slow_cell { get { return GetCell("at_hp_slow"); } }
            #endregion
        }
        /// <summary>
        /// The three op_chance columns and op_time are read from this row only. wakeup_debuff uses
        /// the same op_chance keys on a separate row, so editing one row does not change the other.
        /// </summary>
        public class DataRow_Etc_nurse_hospital_mod : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_nurse_hospital_mod()
            : base()
            {

            }
            public DataRow_Etc_nurse_hospital_mod(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            /// <summary>
            /// The int view of a chance column only works if the cell holds a whole number. Use the
            /// float view if the cell holds a fraction.
            /// </summary>
            public string op_chance_fail { get { return this["op_chance_fail"]; } }
            public int op_chance_fail_int { get { return GetInt("op_chance_fail"); } }
            public float op_chance_fail_float { get { return GetFloat("op_chance_fail"); } }
            public string[] op_chance_fail_cell { get { return GetCell("op_chance_fail"); } }
            public string op_chance_comp { get { return this["op_chance_comp"]; } }
            public int op_chance_comp_int { get { return GetInt("op_chance_comp"); } }
            public float op_chance_comp_float { get { return GetFloat("op_chance_comp"); } }
            public string[] op_chance_comp_cell { get { return GetCell("op_chance_comp"); } }
            public string op_chance_simp { get { return this["op_chance_simp"]; } }
            public int op_chance_simp_int { get { return GetInt("op_chance_simp"); } }
            public float op_chance_simp_float { get { return GetFloat("op_chance_simp"); } }
            public string[] op_chance_simp_cell { get { return GetCell("op_chance_simp"); } }
            public string op_time { get { return this["op_time"]; } }
            public int op_time_int { get { return GetInt("op_time"); } }
            public float op_time_float { get { return GetFloat("op_time"); } }
            public string[] op_time_cell { get { return GetCell("op_time"); } }
            #endregion
        }
        /// <summary>
        /// Combat tuning row. Both columns are read from the same row instance.
        /// </summary>
        public class DataRow_Etc_combat_rules : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_combat_rules()
            : base()
            {

            }
            public DataRow_Etc_combat_rules(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string trench_defense_reduction { get { return this["trench_defense_reduction"]; } }
            public int trench_defense_reduction_int { get { return GetInt("trench_defense_reduction"); } }
            public float trench_defense_reduction_float { get { return GetFloat("trench_defense_reduction"); } }
            public string[] trench_defense_reduction_cell { get { return GetCell("trench_defense_reduction"); } }
            public string defender_sight_bonus { get { return this["defender_sight_bonus"]; } }
            public int defender_sight_bonus_int { get { return GetInt("defender_sight_bonus"); } }
            public float defender_sight_bonus_float { get { return GetFloat("defender_sight_bonus"); } }
            public string[] defender_sight_bonus_cell { get { return GetCell("defender_sight_bonus"); } }
            #endregion
        }
        /// <summary>
        /// Dog scout modifier row.
        /// </summary>
        public class DataRow_Etc_dog_scout_mod : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_dog_scout_mod()
            : base()
            {

            }
            public DataRow_Etc_dog_scout_mod(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string ambush_chance { get { return this["ambush_chance"]; } }
            public int ambush_chance_int { get { return GetInt("ambush_chance"); } }
            public float ambush_chance_float { get { return GetFloat("ambush_chance"); } }
            public string[] ambush_chance_cell { get { return GetCell("ambush_chance"); } }
            /// <summary>
            /// The key is spelled quest_lenght, and it must match the table header character for
            /// character. Correcting the spelling here alone would break the lookup.
            /// </summary>
            public string quest_lenght { get { return this["quest_lenght"]; } }
            public int quest_lenght_int { get { return GetInt("quest_lenght"); } }
            public float quest_lenght_float { get { return GetFloat("quest_lenght"); } }
            public string[] quest_lenght_cell { get { return GetCell("quest_lenght"); } }
            #endregion
        }
        /// <summary>
        /// Scouting row. It pairs base counts with max counts for scouts and dogs. Nothing in this
        /// class enforces that a base count is no larger than its max.
        /// </summary>
        public class DataRow_Etc_scouting : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_scouting()
            : base()
            {

            }
            public DataRow_Etc_scouting(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            /// <summary>
            /// time_for_1_unit is a per-unit value. For a total, callers multiply it by the unit
            /// count; for example 3 units at 20 give 60.
            /// </summary>
            public string time_for_1_unit { get { return this["time_for_1_unit"]; } }
            public int time_for_1_unit_int { get { return GetInt("time_for_1_unit"); } }
            public float time_for_1_unit_float { get { return GetFloat("time_for_1_unit"); } }
            public string[] time_for_1_unit_cell { get { return GetCell("time_for_1_unit"); } }
            public string base_scout_count { get { return this["base_scout_count"]; } }
            public int base_scout_count_int { get { return GetInt("base_scout_count"); } }
            public float base_scout_count_float { get { return GetFloat("base_scout_count"); } }
            public string[] base_scout_count_cell { get { return GetCell("base_scout_count"); } }
            public string base_dog_count { get { return this["base_dog_count"]; } }
            public int base_dog_count_int { get { return GetInt("base_dog_count"); } }
            public float base_dog_count_float { get { return GetFloat("base_dog_count"); } }
            public string[] base_dog_count_cell { get { return GetCell("base_dog_count"); } }
            public string max_scout_count { get { return this["max_scout_count"]; } }
            public int max_scout_count_int { get { return GetInt("max_scout_count"); } }
            public float max_scout_count_float { get { return GetFloat("max_scout_count"); } }
            public string[] max_scout_count_cell { get { return GetCell("max_scout_count"); } }
            public string max_dog_count { get { return this["max_dog_count"]; } }
            public int max_dog_count_int { get { return GetInt("max_dog_count"); } }
            public float max_dog_count_float { get { return GetFloat("max_dog_count"); } }
            public string[] max_dog_count_cell { get { return GetCell("max_dog_count"); } }
            /// <summary>
            /// scout_price is read like every other column. Nothing here validates its sign or
            /// range.
            /// </summary>
            public string scout_price { get { return this["scout_price"]; } }
            public int scout_price_int { get { return GetInt("scout_price"); } }
            public float scout_price_float { get { return GetFloat("scout_price"); } }
            public string[] scout_price_cell { get { return GetCell("scout_price"); } }
            #endregion
        }
        /// <summary>
        /// Wake-up debuff row. It reuses the op_chance key names from nurse_hospital_mod but stores
        /// its own values.
        /// </summary>
        public class DataRow_Etc_wakeup_debuff : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_wakeup_debuff()
            : base()
            {

            }
            public DataRow_Etc_wakeup_debuff(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            /// <summary>
            /// debuff_time is independent of the time columns in other rows.
            /// </summary>
            public string debuff_time { get { return this["debuff_time"]; } }
            public int debuff_time_int { get { return GetInt("debuff_time"); } }
            public float debuff_time_float { get { return GetFloat("debuff_time"); } }
            public string[] debuff_time_cell { get { return GetCell("debuff_time"); } }
            public string op_chance_fail { get { return this["op_chance_fail"]; } }
            public int op_chance_fail_int { get { return GetInt("op_chance_fail"); } }
            public float op_chance_fail_float { get { return GetFloat("op_chance_fail"); } }
            public string[] op_chance_fail_cell { get { return GetCell("op_chance_fail"); } }
            public string op_chance_comp { get { return this["op_chance_comp"]; } }
            public int op_chance_comp_int { get { return GetInt("op_chance_comp"); } }
            public float op_chance_comp_float { get { return GetFloat("op_chance_comp"); } }
            public string[] op_chance_comp_cell { get { return GetCell("op_chance_comp"); } }
            public string op_chance_simp { get { return this["op_chance_simp"]; } }
            public int op_chance_simp_int { get { return GetInt("op_chance_simp"); } }
            public float op_chance_simp_float { get { return GetFloat("op_chance_simp"); } }
            public string[] op_chance_simp_cell { get { return GetCell("op_chance_simp"); } }
            /// <summary>
            /// doctor_rest_mod is a different key from the doctor_rest_regen column in the hunger
            /// and starvation rows.
            /// </summary>
            public string doctor_rest_mod { get { return this["doctor_rest_mod"]; } }
            public int doctor_rest_mod_int { get { return GetInt("doctor_rest_mod"); } }
            public float doctor_rest_mod_float { get { return GetFloat("doctor_rest_mod"); } }
            public string[] doctor_rest_mod_cell { get { return GetCell("doctor_rest_mod"); } }
            #endregion
        }
        /// <summary>
        /// Resource creation row with a single column for the extra-worker boost.
        /// </summary>
        public class DataRow_Etc_resource_creation : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_resource_creation()
            : base()
            {

            }
            public DataRow_Etc_resource_creation(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string additional_worker_boost { get { return this["additional_worker_boost"]; } }
            public int additional_worker_boost_int { get { return GetInt("additional_worker_boost"); } }
            public float additional_worker_boost_float { get { return GetFloat("additional_worker_boost"); } }
            public string[] additional_worker_boost_cell { get { return GetCell("additional_worker_boost"); } }
            #endregion
        }
        /// <summary>
        /// Feeding times row. Its three columns are separate keys. Nothing here enforces that
        /// morning comes before afternoon or afternoon before evening.
        /// </summary>
        public class DataRow_Etc_feeding_times : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_feeding_times()
            : base()
            {

            }
            public DataRow_Etc_feeding_times(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string feeding_time_morning { get { return this["feeding_time_morning"]; } }
            public int feeding_time_morning_int { get { return GetInt("feeding_time_morning"); } }
            public float feeding_time_morning_float { get { return GetFloat("feeding_time_morning"); } }
            public string[] feeding_time_morning_cell { get { return GetCell("feeding_time_morning"); } }
            public string feeding_time_afternoon { get { return this["feeding_time_afternoon"]; } }
            public int feeding_time_afternoon_int { get { return GetInt("feeding_time_afternoon"); } }
            public float feeding_time_afternoon_float { get { return GetFloat("feeding_time_afternoon"); } }
            public string[] feeding_time_afternoon_cell { get { return GetCell("feeding_time_afternoon"); } }
            public string feeding_time_evening { get { return this["feeding_time_evening"]; } }
            public int feeding_time_evening_int { get { return GetInt("feeding_time_evening"); } }
            public float feeding_time_evening_float { get { return GetFloat("feeding_time_evening"); } }
            public string[] feeding_time_evening_cell { get { return GetCell("feeding_time_evening"); } }
            #endregion
        }
        /// <summary>
        /// hunger_data and starvation_data share five column keys. starvation_data adds
        /// death_morale_impact. They are separate rows, so each is tuned on its own.
        /// </summary>
        public class DataRow_Etc_hunger_data : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_hunger_data()
            : base()
            {

            }
            public DataRow_Etc_hunger_data(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            /// <summary>
            /// morale_impact is read from the hunger row. The starvation row's morale_impact is a
            /// separate value under the same key.
            /// </summary>
            public string morale_impact { get { return this["morale_impact"]; } }
            public int morale_impact_int { get { return GetInt("morale_impact"); } }
            public float morale_impact_float { get { return GetFloat("morale_impact"); } }
            public string[] morale_impact_cell { get { return GetCell("morale_impact"); } }
            public string doctor_rest_regen { get { return this["doctor_rest_regen"]; } }
            public int doctor_rest_regen_int { get { return GetInt("doctor_rest_regen"); } }
            public float doctor_rest_regen_float { get { return GetFloat("doctor_rest_regen"); } }
            public string[] doctor_rest_regen_cell { get { return GetCell("doctor_rest_regen"); } }
            public string medic_move_speed { get { return this["medic_move_speed"]; } }
            public int medic_move_speed_int { get { return GetInt("medic_move_speed"); } }
            public float medic_move_speed_float { get { return GetFloat("medic_move_speed"); } }
            public string[] medic_move_speed_cell { get { return GetCell("medic_move_speed"); } }
            public string nurse_at_hp_slow { get { return this["nurse_at_hp_slow"]; } }
            public int nurse_at_hp_slow_int { get { return GetInt("nurse_at_hp_slow"); } }
            public float nurse_at_hp_slow_float { get { return GetFloat("nurse_at_hp_slow"); } }
            public string[] nurse_at_hp_slow_cell { get { return GetCell("nurse_at_hp_slow"); } }
            public string engineer_prod_speed { get { return this["engineer_prod_speed"]; } }
            public int engineer_prod_speed_int { get { return GetInt("engineer_prod_speed"); } }
            public float engineer_prod_speed_float { get { return GetFloat("engineer_prod_speed"); } }
            public string[] engineer_prod_speed_cell { get { return GetCell("engineer_prod_speed"); } }
            #endregion
        }
        /// <summary>
        /// Starvation row. It has the same five columns as hunger_data, plus death_morale_impact.
        /// </summary>
        public class DataRow_Etc_starvation_data : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_starvation_data()
            : base()
            {

            }
            public DataRow_Etc_starvation_data(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string morale_impact { get { return this["morale_impact"]; } }
            public int morale_impact_int { get { return GetInt("morale_impact"); } }
            public float morale_impact_float { get { return GetFloat("morale_impact"); } }
            public string[] morale_impact_cell { get { return GetCell("morale_impact"); } }
            public string doctor_rest_regen { get { return this["doctor_rest_regen"]; } }
            public int doctor_rest_regen_int { get { return GetInt("doctor_rest_regen"); } }
            public float doctor_rest_regen_float { get { return GetFloat("doctor_rest_regen"); } }
            public string[] doctor_rest_regen_cell { get { return GetCell("doctor_rest_regen"); } }
            public string medic_move_speed { get { return this["medic_move_speed"]; } }
            public int medic_move_speed_int { get { return GetInt("medic_move_speed"); } }
            public float medic_move_speed_float { get { return GetFloat("medic_move_speed"); } }
            public string[] medic_move_speed_cell { get { return GetCell("medic_move_speed"); } }
            public string nurse_at_hp_slow { get { return this["nurse_at_hp_slow"]; } }
            public int nurse_at_hp_slow_int { get { return GetInt("nurse_at_hp_slow"); } }
            public float nurse_at_hp_slow_float { get { return GetFloat("nurse_at_hp_slow"); } }
            public string[] nurse_at_hp_slow_cell { get { return GetCell("nurse_at_hp_slow"); } }
            public string engineer_prod_speed { get { return this["engineer_prod_speed"]; } }
            public int engineer_prod_speed_int { get { return GetInt("engineer_prod_speed"); } }
            public float engineer_prod_speed_float { get { return GetFloat("engineer_prod_speed"); } }
            public string[] engineer_prod_speed_cell { get { return GetCell("engineer_prod_speed"); } }
            /// <summary>
            /// Only this row has death_morale_impact. Reading that key from hunger_data would not
            /// be available as a property.
            /// </summary>
            public string death_morale_impact { get { return this["death_morale_impact"]; } }
            public int death_morale_impact_int { get { return GetInt("death_morale_impact"); } }
            public float death_morale_impact_float { get { return GetFloat("death_morale_impact"); } }
            public string[] death_morale_impact_cell { get { return GetCell("death_morale_impact"); } }
            #endregion
        }
        /// <summary>
        /// Social reaction row. reaction_interval_min and reaction_interval_max form a range, but
        /// nothing here enforces that min is no larger than max.
        /// </summary>
        public class DataRow_Etc_social_reactions : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_social_reactions()
            : base()
            {

            }
            public DataRow_Etc_social_reactions(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string reactions_max { get { return this["reactions_max"]; } }
            public int reactions_max_int { get { return GetInt("reactions_max"); } }
            public float reactions_max_float { get { return GetFloat("reactions_max"); } }
            public string[] reactions_max_cell { get { return GetCell("reactions_max"); } }
            public string reaction_time { get { return this["reaction_time"]; } }
            public int reaction_time_int { get { return GetInt("reaction_time"); } }
            public float reaction_time_float { get { return GetFloat("reaction_time"); } }
            public string[] reaction_time_cell { get { return GetCell("reaction_time"); } }
            /// <summary>
            /// Callers that pick a value between min and max depend on the table keeping min at or
            /// below max.
            /// </summary>
            public string reaction_interval_min { get { return this["reaction_interval_min"]; } }
            public int reaction_interval_min_int { get { return GetInt("reaction_interval_min"); } }
            public float reaction_interval_min_float { get { return GetFloat("reaction_interval_min"); } }
            public string[] reaction_interval_min_cell { get { return GetCell("reaction_interval_min"); } }
            public string reaction_interval_max { get { return this["reaction_interval_max"]; } }
            public int reaction_interval_max_int { get { return GetInt("reaction_interval_max"); } }
            public float reaction_interval_max_float { get { return GetFloat("reaction_interval_max"); } }
            public string[] reaction_interval_max_cell { get { return GetCell("reaction_interval_max"); } }
            public string reaction_min_distance { get { return this["reaction_min_distance"]; } }
            public int reaction_min_distance_int { get { return GetInt("reaction_min_distance"); } }
            public float reaction_min_distance_float { get { return GetFloat("reaction_min_distance"); } }
            public string[] reaction_min_distance_cell { get { return GetCell("reaction_min_distance"); } }
            #endregion
        }
        /// <summary>
        /// Loading screen row with a single text_time column.
        /// </summary>
        public class DataRow_Etc_loading_screen : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_loading_screen()
            : base()
            {

            }
            public DataRow_Etc_loading_screen(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string text_time { get { return this["text_time"]; } }
            public int text_time_int { get { return GetInt("text_time"); } }
            public float text_time_float { get { return GetFloat("text_time"); } }
            public string[] text_time_cell { get { return GetCell("text_time"); } }
            #endregion
        }
        /// <summary>
        /// Casualty clearing station row. spline_in and spline_out are read as plain values like
        /// any other column.
        /// </summary>
        public class DataRow_Etc_casualty_clearing_station : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_casualty_clearing_station()
            : base()
            {

            }
            public DataRow_Etc_casualty_clearing_station(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string spline_in { get { return this["spline_in"]; } }
            public int spline_in_int { get { return GetInt("spline_in"); } }
            public float spline_in_float { get { return GetFloat("spline_in"); } }
            public string[] spline_in_cell { get { return GetCell("spline_in"); } }
            public string spline_out { get { return this["spline_out"]; } }
            public int spline_out_int { get { return GetInt("spline_out"); } }
            public float spline_out_float { get { return GetFloat("spline_out"); } }
            public string[] spline_out_cell { get { return GetCell("spline_out"); } }
            /// <summary>
            /// ambulance_spacing is read from the same row as the spline columns.
            /// </summary>
            public string ambulance_spacing { get { return this["ambulance_spacing"]; } }
            public int ambulance_spacing_int { get { return GetInt("ambulance_spacing"); } }
            public float ambulance_spacing_float { get { return GetFloat("ambulance_spacing"); } }
            public string[] ambulance_spacing_cell { get { return GetCell("ambulance_spacing"); } }
            #endregion
        }
        /// <summary>
        /// Feedback event row. spawn_chance and spawn_chance_priority are separate keys. One is not
        /// derived from the other.
        /// </summary>
        public class DataRow_Etc_feedback_event : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_feedback_event()
            : base()
            {

            }
            public DataRow_Etc_feedback_event(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string spawn_chance { get { return this["spawn_chance"]; } }
            public int spawn_chance_int { get { return GetInt("spawn_chance"); } }
            public float spawn_chance_float { get { return GetFloat("spawn_chance"); } }
            public string[] spawn_chance_cell { get { return GetCell("spawn_chance"); } }
            public string spawn_chance_priority { get { return this["spawn_chance_priority"]; } }
            public int spawn_chance_priority_int { get { return GetInt("spawn_chance_priority"); } }
            public float spawn_chance_priority_float { get { return GetFloat("spawn_chance_priority"); } }
            public string[] spawn_chance_priority_cell { get { return GetCell("spawn_chance_priority"); } }
            /// <summary>
            /// internal_cooldown is read as a plain value. Nothing here applies or tracks the
            /// cooldown.
            /// </summary>
            public string internal_cooldown { get { return this["internal_cooldown"]; } }
            public int internal_cooldown_int { get { return GetInt("internal_cooldown"); } }
            public float internal_cooldown_float { get { return GetFloat("internal_cooldown"); } }
            public string[] internal_cooldown_cell { get { return GetCell("internal_cooldown"); } }
            #endregion
        }
        /// <summary>
        /// Operation event row with a single decision_time column.
        /// </summary>
        public class DataRow_Etc_operation_event : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_operation_event()
            : base()
            {

            }
            public DataRow_Etc_operation_event(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string decision_time { get { return this["decision_time"]; } }
            public int decision_time_int { get { return GetInt("decision_time"); } }
            public float decision_time_float { get { return GetFloat("decision_time"); } }
            public string[] decision_time_cell { get { return GetCell("decision_time"); } }
            #endregion
        }
        /// <summary>
        /// Reappear chance row, keyed by tier relation as lower, same and higher. Nothing here
        /// requires the three values to add up to any total.
        /// </summary>
        public class DataRow_Etc_reappear_chance : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_reappear_chance()
            : base()
            {

            }
            public DataRow_Etc_reappear_chance(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string lower_tier { get { return this["lower_tier"]; } }
            public int lower_tier_int { get { return GetInt("lower_tier"); } }
            public float lower_tier_float { get { return GetFloat("lower_tier"); } }
            public string[] lower_tier_cell { get { return GetCell("lower_tier"); } }
            public string same_tier { get { return this["same_tier"]; } }
            public int same_tier_int { get { return GetInt("same_tier"); } }
            public float same_tier_float { get { return GetFloat("same_tier"); } }
            public string[] same_tier_cell { get { return GetCell("same_tier"); } }
            public string higher_tier { get { return this["higher_tier"]; } }
            public int higher_tier_int { get { return GetInt("higher_tier"); } }
            public float higher_tier_float { get { return GetFloat("higher_tier"); } }
            public string[] higher_tier_cell { get { return GetCell("higher_tier"); } }
            #endregion
        }
        /// <summary>
        /// Trauma reappear row. It has same_tier and higher_tier but no lower_tier column, unlike
        /// reappear_chance.
        /// </summary>
        public class DataRow_Etc_trauma_reappear_chance : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_trauma_reappear_chance()
            : base()
            {

            }
            public DataRow_Etc_trauma_reappear_chance(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string same_tier { get { return this["same_tier"]; } }
            public int same_tier_int { get { return GetInt("same_tier"); } }
            public float same_tier_float { get { return GetFloat("same_tier"); } }
            public string[] same_tier_cell { get { return GetCell("same_tier"); } }
            public string higher_tier { get { return this["higher_tier"]; } }
            public int higher_tier_int { get { return GetInt("higher_tier"); } }
            public float higher_tier_float { get { return GetFloat("higher_tier"); } }
            public string[] higher_tier_cell { get { return GetCell("higher_tier"); } }
            /// <summary>
            /// self_harm belongs to this row only. It is distinct from the suicide column in
            /// trauma_consequence_chance.
            /// </summary>
            public string self_harm { get { return this["self_harm"]; } }
            public int self_harm_int { get { return GetInt("self_harm"); } }
            public float self_harm_float { get { return GetFloat("self_harm"); } }
            public string[] self_harm_cell { get { return GetCell("self_harm"); } }
            #endregion
        }
        /// <summary>
        /// Trauma consequence row. Its three chances are independent columns, and no sum rule is
        /// applied here.
        /// </summary>
        public class DataRow_Etc_trauma_consequence_chance : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_trauma_consequence_chance()
            : base()
            {

            }
            public DataRow_Etc_trauma_consequence_chance(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string suicide { get { return this["suicide"]; } }
            public int suicide_int { get { return GetInt("suicide"); } }
            public float suicide_float { get { return GetFloat("suicide"); } }
            public string[] suicide_cell { get { return GetCell("suicide"); } }
            public string breakdown { get { return this["breakdown"]; } }
            public int breakdown_int { get { return GetInt("breakdown"); } }
            public float breakdown_float { get { return GetFloat("breakdown"); } }
            public string[] breakdown_cell { get { return GetCell("breakdown"); } }
            public string desertion { get { return this["desertion"]; } }
            public int desertion_int { get { return GetInt("desertion"); } }
            public float desertion_float { get { return GetFloat("desertion"); } }
            public string[] desertion_cell { get { return GetCell("desertion"); } }
            #endregion
        }
        /// <summary>
        /// Admission modifiers row. The nurse column here is a different key from
        /// nurse_admission_mod's at_hp_slow.
        /// </summary>
        public class DataRow_Etc_admission_modifiers : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_admission_modifiers()
            : base()
            {

            }
            public DataRow_Etc_admission_modifiers(string[] headers, string[] cellsRaw, bool forceCommas)
            : base(headers, cellsRaw, forceCommas)
            {
            }
            #endregion

            #region Accessor
            public string nurse { get { return this["nurse"]; } }
            public int nurse_int { get { return GetInt("nurse"); } }
            public float nurse_float { get { return GetFloat("nurse"); } }
            public string[] nurse_cell { get { return GetCell("nurse"); } }
            /// <summary>
            /// overflow_penalty is read like any other column. Nothing here checks its range.
            /// </summary>
            public string overflow_penalty { get { return this["overflow_penalty"]; } }
            public int overflow_penalty_int { get { return GetInt("overflow_penalty"); } }
            public float overflow_penalty_float { get { return GetFloat("overflow_penalty"); } }
            public string[] overflow_penalty_cell { get { return GetCell("overflow_penalty"); } }
            #endregion
        }
        public partial class DataRow_Etc_timeline_music_data : DataRow_Etc
        {
            #region Constructor
            /// <summary>
            /// Constructor. Converts the string[] form of the data to the
            /// actual data type needed
            /// </summary>
            /// <param name="headers">Column header strings</param>
            /// <param name="cellsRaw">Data strings</param>
            /// <param name="forceCommas">If there is at least one comma, add an empty cell at the end even if there is no data</param>
            public DataRow_Etc_timeline_music_data()
            : base()
            {

            }
            #endregion
        }
        #endregion // Subrow


        #endregion // Default

        #endregion // Row

        }
    }
