/*
 * Gives typed, by-name access to rows and columns of game data tables loaded from CSV, all nested
 * inside the GameData singleton. Each DataSheet_ class derives from DataSheetBase with its own row
 * type and overrides CreateRow, so the base builds rows of that type. It also implements
 * IDataSheet, so code that only knows that interface can still fetch rows. Named sheet properties
 * pass a fixed key string to the sheet indexer. Row classes give each column a raw string view
 * plus int, float and string-array views, and each of these calls back into the DataRow base on
 * every read.
 */
using UnityEngine;

namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
        #region SocialReactions.csv
        public partial class DataRow_SocialReactions : DataRow
        {
            /// <summary>
            /// Reads the effect_anim_trigger column through GetCell, which yields a string array
            /// rather than one string; the conversion runs in the DataRow base on every read,
            /// because this getter stores nothing.
            /// </summary>
            public string[] effect_anim_trigger_cell { get {return GetCell("effect_anim_trigger");} }
            /// <summary>
            /// Gives the raw string stored under effect_anim_bool via the row indexer; the three
            /// properties below read the same column and differ only in which base helper converts
            /// it, so they all change together if the column is renamed.
            /// </summary>
            public string effect_anim_bool { get {return this["effect_anim_bool"];} }
            public int effect_anim_bool_int { get {return GetInt("effect_anim_bool");} }
            public float effect_anim_bool_float { get {return GetFloat("effect_anim_bool");} }
            public string[] effect_anim_bool_cell { get {return GetCell("effect_anim_bool");} }
            /// <summary>
            /// A separate column whose name only extends effect_anim_bool with a suffix; each
            /// accessor passes the full literal, so renaming the CSV header requires editing all
            /// four string literals of that column and not just one.
            /// </summary>
            public string effect_anim_bool_value { get {return this["effect_anim_bool_value"];} }
            public int effect_anim_bool_value_int { get {return GetInt("effect_anim_bool_value");} }
            public float effect_anim_bool_value_float { get {return GetFloat("effect_anim_bool_value");} }
            public string[] effect_anim_bool_value_cell { get {return GetCell("effect_anim_bool_value");} }
        }
        #endregion

        #region Units.csv
        /// <summary>
        /// Typed sheet for the unit table: every row it creates and returns is a DataRow_Units,
        /// while the IDataSheet implementation exposes the same rows as plain DataRow to
        /// interface-only callers.
        /// </summary>
        public class DataSheet_Units : DataSheetBase<DataRow_Units>, IDataSheet
        {
            /// <summary>
            /// The parameterless constructor defers entirely to the base; any later loading is left
            /// to DataSheetBase.
            /// </summary>
            public DataSheet_Units() : base() { }
            /// <summary>
            /// Passes the file path and the forceCommas flag through unchanged, so how the file is
            /// read and split is decided by DataSheetBase and the row constructors, not here.
            /// </summary>
            public DataSheet_Units(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

            /// <summary>
            /// Row factory the base calls with each line's headers and raw cells; it returns the
            /// typed row so the generic base can store DataRow_Units without casting. The affix
            /// argument is part of the override signature but is not passed on, so rows built here
            /// never receive it.
            /// </summary>
            protected override DataRow_Units CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                return new DataRow_Units(headers, cellsRaw, forceCommas);
            }
            /// <summary>
            /// Explicit interface indexer: it forwards to the typed indexer and widens the result
            /// to DataRow, which lets generic code look rows up by key on any sheet that implements
            /// IDataSheet.
            /// </summary>
            DataRow IDataSheet.this[string key] { get { return this[key]; } }

            /// <summary>
            /// Each named property is a shortcut for the indexer with a fixed key identical to the
            /// property name; renaming a property does not change the key it looks up, and adding a
            /// row to the CSV adds no property here.
            /// </summary>
            public DataRow_Units doctor_t1 { get {return this["doctor_t1"];} }
            public DataRow_Units doctor_spec_physical_t1 { get {return this["doctor_spec_physical_t1"];} }
            public DataRow_Units doctor_spec_psychological_t1 { get {return this["doctor_spec_psychological_t1"];} }
            public DataRow_Units doctor_spec_chemical_t1 { get {return this["doctor_spec_chemical_t1"];} }
            public DataRow_Units dog_t1 { get {return this["dog_t1"];} }
            public DataRow_Units engineer_t1 { get {return this["engineer_t1"];} }
            public DataRow_Units medic_t1 { get {return this["medic_t1"];} }
            public DataRow_Units nurse_t1 { get {return this["nurse_t1"];} }
            public DataRow_Units scout_t1 { get {return this["scout_t1"];} }
            public DataRow_Units soldier_t1 { get {return this["soldier_t1"];} }
            public DataRow_Units commander_t1 { get {return this["commander_t1"];} }
            public DataRow_Units civilian_female_t1 { get {return this["civilian_female_t1"];} }
            public DataRow_Units civilian_male_t1 { get {return this["civilian_male_t1"];} }
            public DataRow_Units enemy_soldier_t1 { get {return this["enemy_soldier_t1"];} }
            public DataRow_Units ambulance_t1 { get {return this["ambulance_t1"];} }
            public DataRow_Units truck_t1 { get {return this["truck_t1"];} }
            public DataRow_Units msc_truck_t1 { get {return this["msc_truck_t1"];} }
            /// <summary>
            /// Keys are compared as written, including mixed case such as tankA7V_t1, so the CSV id
            /// must match this literal character for character for the lookup to hit the same row.
            /// </summary>
            public DataRow_Units tankA7V_t1 { get {return this["tankA7V_t1"];} }
            public DataRow_Units tankRFT_t1 { get {return this["tankRFT_t1"];} }
            public DataRow_Units tankMKV_t1 { get {return this["tankMKV_t1"];} }
            public DataRow_Units tankMKVW_t1 { get {return this["tankMKVW_t1"];} }
            public DataRow_Units scout_member_t1 { get {return this["scout_member_t1"];} }
            public DataRow_Units civilian_child_t1 { get {return this["civilian_child_t1"];} }
            /// <summary>
            /// The last named unit key; units not listed above are still fetched the same way by
            /// passing their key to the sheet indexer directly.
            /// </summary>
            public DataRow_Units soldier_dummy_t1 { get {return this["soldier_dummy_t1"];} }
        }

        /// <summary>
        /// Row type for the unit table; every column below is exposed through the same four
        /// getters, and none of them caches, so each read goes back to the stored cells.
        /// </summary>
        public class DataRow_Units : DataRow
        {
            public DataRow_Units() : base() { }
            /// <summary>
            /// Forwards headers, raw cells and forceCommas to DataRow and adds a fixed true as the
            /// fourth argument; every unit row is built with that same flag, and the same call
            /// appears in DataRow_Traits.
            /// </summary>
            public DataRow_Units(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }
            /// <summary>
            /// Column getters come in groups of four: the plain name returns the raw string, _int
            /// goes through GetInt, _float through GetFloat and _cell through GetCell, all keyed by
            /// the same header text.
            /// </summary>
            public string id { get {return this["id"];} }
            /// <summary>
            /// Even an id column gets numeric views; the parsing and whatever is returned for
            /// non-numeric text are handled by GetInt in the base, not here, so callers must pick
            /// the view that fits the column's content.
            /// </summary>
            public int id_int { get {return GetInt("id");} }
            public float id_float { get {return GetFloat("id");} }
            public string[] id_cell { get {return GetCell("id");} }
            public string id_no_tier { get {return this["id_no_tier"];} }
            public int id_no_tier_int { get {return GetInt("id_no_tier");} }
            public float id_no_tier_float { get {return GetFloat("id_no_tier");} }
            public string[] id_no_tier_cell { get {return GetCell("id_no_tier");} }
            public string base_id { get {return this["base_id"];} }
            public int base_id_int { get {return GetInt("base_id");} }
            public float base_id_float { get {return GetFloat("base_id");} }
            public string[] base_id_cell { get {return GetCell("base_id");} }
            public string prefab_name { get {return this["prefab_name"];} }
            public int prefab_name_int { get {return GetInt("prefab_name");} }
            public float prefab_name_float { get {return GetFloat("prefab_name");} }
            public string[] prefab_name_cell { get {return GetCell("prefab_name");} }
            public string preset { get {return this["preset"];} }
            public int preset_int { get {return GetInt("preset");} }
            public float preset_float { get {return GetFloat("preset");} }
            public string[] preset_cell { get {return GetCell("preset");} }
            /// <summary>
            /// preset_probability is a column of its own next to preset, read by its own header
            /// string; the accessors do not tie the two columns together, so any pairing of their
            /// values is up to the caller.
            /// </summary>
            public string preset_probability { get {return this["preset_probability"];} }
            public int preset_probability_int { get {return GetInt("preset_probability");} }
            public float preset_probability_float { get {return GetFloat("preset_probability");} }
            public string[] preset_probability_cell { get {return GetCell("preset_probability");} }
            public string icon { get {return this["icon"];} }
            public int icon_int { get {return GetInt("icon");} }
            public float icon_float { get {return GetFloat("icon");} }
            public string[] icon_cell { get {return GetCell("icon");} }
            public string shop { get {return this["shop"];} }
            public int shop_int { get {return GetInt("shop");} }
            public float shop_float { get {return GetFloat("shop");} }
            public string[] shop_cell { get {return GetCell("shop");} }
            public string velocity { get {return this["velocity"];} }
            public int velocity_int { get {return GetInt("velocity");} }
            public float velocity_float { get {return GetFloat("velocity");} }
            public string[] velocity_cell { get {return GetCell("velocity");} }
            public string unit_weight { get {return this["unit_weight"];} }
            public int unit_weight_int { get {return GetInt("unit_weight");} }
            public float unit_weight_float { get {return GetFloat("unit_weight");} }
            public string[] unit_weight_cell { get {return GetCell("unit_weight");} }
            public string main_weapon { get {return this["main_weapon"];} }
            public int main_weapon_int { get {return GetInt("main_weapon");} }
            public float main_weapon_float { get {return GetFloat("main_weapon");} }
            public string[] main_weapon_cell { get {return GetCell("main_weapon");} }
            public string melee_weapon { get {return this["melee_weapon"];} }
            public int melee_weapon_int { get {return GetInt("melee_weapon");} }
            public float melee_weapon_float { get {return GetFloat("melee_weapon");} }
            public string[] melee_weapon_cell { get {return GetCell("melee_weapon");} }
            /// <summary>
            /// parameters and the following parameter_values are read independently; the _cell
            /// forms return arrays, and nothing here checks that the two arrays have the same
            /// length.
            /// </summary>
            public string parameters { get {return this["parameters"];} }
            public int parameters_int { get {return GetInt("parameters");} }
            public float parameters_float { get {return GetFloat("parameters");} }
            public string[] parameters_cell { get {return GetCell("parameters");} }
            public string parameter_values { get {return this["parameter_values"];} }
            public int parameter_values_int { get {return GetInt("parameter_values");} }
            public float parameter_values_float { get {return GetFloat("parameter_values");} }
            public string[] parameter_values_cell { get {return GetCell("parameter_values");} }
            public string default_building { get {return this["default_building"];} }
            public int default_building_int { get {return GetInt("default_building");} }
            public float default_building_float { get {return GetFloat("default_building");} }
            public string[] default_building_cell { get {return GetCell("default_building");} }
            public string move_animation_type { get {return this["move_animation_type"];} }
            public int move_animation_type_int { get {return GetInt("move_animation_type");} }
            public float move_animation_type_float { get {return GetFloat("move_animation_type");} }
            public string[] move_animation_type_cell { get {return GetCell("move_animation_type");} }
            public string velocity_load { get {return this["velocity_load"];} }
            public int velocity_load_int { get {return GetInt("velocity_load");} }
            public float velocity_load_float { get {return GetFloat("velocity_load");} }
            public string[] velocity_load_cell { get {return GetCell("velocity_load");} }
            /// <summary>
            /// Last unit column; like the others it has all four views, so a header added to the
            /// CSV is reachable only through the raw indexer or GetInt/GetFloat/GetCell until
            /// matching getters are added.
            /// </summary>
            public string starve_death_mod { get {return this["starve_death_mod"];} }
            public int starve_death_mod_int { get {return GetInt("starve_death_mod");} }
            public float starve_death_mod_float { get {return GetFloat("starve_death_mod");} }
            public string[] starve_death_mod_cell { get {return GetCell("starve_death_mod");} }
        }
        #endregion

        #region Traits.csv
        /// <summary>
        /// Typed sheet for the trait table, built the same way as DataSheet_Units: the base drives
        /// loading, and this class supplies the row factory, the interface indexer and named keys.
        /// </summary>
        public class DataSheet_Traits : DataSheetBase<DataRow_Traits>, IDataSheet
        {
            public DataSheet_Traits() : base() { }
            public DataSheet_Traits(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

            /// <summary>
            /// Builds each trait row from the headers and raw cells the base hands in; forceCommas
            /// is forwarded, and affix is not passed on.
            /// </summary>
            protected override DataRow_Traits CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                return new DataRow_Traits(headers, cellsRaw, forceCommas);
            }
            /// <summary>
            /// Lets code holding only IDataSheet index the trait sheet by key and get a DataRow
            /// back.
            /// </summary>
            DataRow IDataSheet.this[string key] { get { return this[key]; } }

            /// <summary>
            /// Named trait lookups; each property's key literal equals its name, so a CSV id must
            /// match it exactly for the property to find that row.
            /// </summary>
            public DataRow_Traits withdrawn { get {return this["withdrawn"];} }
            public DataRow_Traits sadistic { get {return this["sadistic"];} }
            public DataRow_Traits insomniac { get {return this["insomniac"];} }
            public DataRow_Traits absent_minded { get {return this["absent_minded"];} }
            public DataRow_Traits curious { get {return this["curious"];} }
            public DataRow_Traits dominating { get {return this["dominating"];} }
            public DataRow_Traits resilient { get {return this["resilient"];} }
            public DataRow_Traits helpful { get {return this["helpful"];} }
            public DataRow_Traits caring { get {return this["caring"];} }
            public DataRow_Traits detached { get {return this["detached"];} }
            public DataRow_Traits hysterical { get {return this["hysterical"];} }
            public DataRow_Traits bitter { get {return this["bitter"];} }
            public DataRow_Traits reserved { get {return this["reserved"];} }
            public DataRow_Traits emphatic { get {return this["emphatic"];} }
            public DataRow_Traits harsh { get {return this["harsh"];} }
            public DataRow_Traits restrained { get {return this["restrained"];} }
            public DataRow_Traits compassionate { get {return this["compassionate"];} }
            public DataRow_Traits dead_serious { get {return this["dead_serious"];} }
            public DataRow_Traits eccentric { get {return this["eccentric"];} }
            public DataRow_Traits unwilling { get {return this["unwilling"];} }
            public DataRow_Traits substance_dependent { get {return this["substance_dependent"];} }
            public DataRow_Traits creative { get {return this["creative"];} }
            public DataRow_Traits ritualistic { get {return this["ritualistic"];} }
            public DataRow_Traits adventurous { get {return this["adventurous"];} }
            public DataRow_Traits problem_solver { get {return this["problem_solver"];} }
            public DataRow_Traits productive { get {return this["productive"];} }
            public DataRow_Traits innovative { get {return this["innovative"];} }
            public DataRow_Traits binge_drinker { get {return this["binge_drinker"];} }
            public DataRow_Traits reckless { get {return this["reckless"];} }
            /// <summary>
            /// The key literal here is exactly agressive, and it is looked up as written; changing
            /// either the CSV id or this literal alone would stop the two from matching.
            /// </summary>
            public DataRow_Traits agressive { get {return this["agressive"];} }
            public DataRow_Traits combative { get {return this["combative"];} }
            public DataRow_Traits apathetic { get {return this["apathetic"];} }
            public DataRow_Traits mean { get {return this["mean"];} }
            public DataRow_Traits impractical { get {return this["impractical"];} }
            public DataRow_Traits lazy { get {return this["lazy"];} }
            public DataRow_Traits flirty { get {return this["flirty"];} }
            public DataRow_Traits glutton { get {return this["glutton"];} }
            public DataRow_Traits kleptomaniac { get {return this["kleptomaniac"];} }
            public DataRow_Traits extraverted { get {return this["extraverted"];} }
            public DataRow_Traits impulsive { get {return this["impulsive"];} }
            /// <summary>
            /// Likewise, competetive is used verbatim as the lookup key, so the CSV row must carry
            /// this exact spelling for the property to reach it.
            /// </summary>
            public DataRow_Traits competetive { get {return this["competetive"];} }
            public DataRow_Traits calm { get {return this["calm"];} }
            public DataRow_Traits sarcastic { get {return this["sarcastic"];} }
            public DataRow_Traits quixotic { get {return this["quixotic"];} }
            public DataRow_Traits thorough { get {return this["thorough"];} }
            public DataRow_Traits playful { get {return this["playful"];} }
            public DataRow_Traits strict { get {return this["strict"];} }
            public DataRow_Traits friendly { get {return this["friendly"];} }
            public DataRow_Traits passionate { get {return this["passionate"];} }
            public DataRow_Traits ambitious { get {return this["ambitious"];} }
            public DataRow_Traits composed { get {return this["composed"];} }
            public DataRow_Traits funny { get {return this["funny"];} }
            public DataRow_Traits idealist { get {return this["idealist"];} }
            public DataRow_Traits dependable { get {return this["dependable"];} }
            public DataRow_Traits warm { get {return this["warm"];} }
            public DataRow_Traits ascetic { get {return this["ascetic"];} }
            public DataRow_Traits tremor { get {return this["tremor"];} }
            public DataRow_Traits defeated { get {return this["defeated"];} }
            public DataRow_Traits burned_out { get {return this["burned_out"];} }
            public DataRow_Traits neglectful { get {return this["neglectful"];} }
            public DataRow_Traits thrifty { get {return this["thrifty"];} }
            public DataRow_Traits anxious { get {return this["anxious"];} }
            public DataRow_Traits inquisitive { get {return this["inquisitive"];} }
            public DataRow_Traits understanding { get {return this["understanding"];} }
            public DataRow_Traits steady_hands { get {return this["steady_hands"];} }
            public DataRow_Traits inventive { get {return this["inventive"];} }
            public DataRow_Traits practiced { get {return this["practiced"];} }
            public DataRow_Traits scared { get {return this["scared"];} }
            public DataRow_Traits unwell { get {return this["unwell"];} }
            /// <summary>
            /// These keys from diligent_nurse to the end are read the same way as the traits above;
            /// the sheet makes no distinction between them beyond their key strings.
            /// </summary>
            public DataRow_Traits diligent_nurse { get {return this["diligent_nurse"];} }
            public DataRow_Traits mentored_nurse { get {return this["mentored_nurse"];} }
            public DataRow_Traits doctor_teacher { get {return this["doctor_teacher"];} }
            public DataRow_Traits jannet_mentoring { get {return this["jannet_mentoring"];} }
            public DataRow_Traits pay_respect { get {return this["pay_respect"];} }
            public DataRow_Traits work_faster { get {return this["work_faster"];} }
            public DataRow_Traits offer_support { get {return this["offer_support"];} }
        }

        /// <summary>
        /// Row type for the trait table, with the same four-view pattern per column and the same
        /// fixed true passed to the DataRow constructor.
        /// </summary>
        public class DataRow_Traits : DataRow
        {
            public DataRow_Traits() : base() { }
            public DataRow_Traits(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true) { }
            public string id { get {return this["id"];} }
            public int id_int { get {return GetInt("id");} }
            public float id_float { get {return GetFloat("id");} }
            public string[] id_cell { get {return GetCell("id");} }
            /// <summary>
            /// Column name type is used as a plain identifier and header key; type_int and
            /// type_float convert the same text through the base helpers.
            /// </summary>
            public string type { get {return this["type"];} }
            public int type_int { get {return GetInt("type");} }
            public float type_float { get {return GetFloat("type");} }
            public string[] type_cell { get {return GetCell("type");} }
            public string job { get {return this["job"];} }
            public int job_int { get {return GetInt("job");} }
            public float job_float { get {return GetFloat("job");} }
            public string[] job_cell { get {return GetCell("job");} }
            public string related_building { get {return this["related_building"];} }
            public int related_building_int { get {return GetInt("related_building");} }
            public float related_building_float { get {return GetFloat("related_building");} }
            public string[] related_building_cell { get {return GetCell("related_building");} }
            public string param { get {return this["param"];} }
            public int param_int { get {return GetInt("param");} }
            public float param_float { get {return GetFloat("param");} }
            public string[] param_cell { get {return GetCell("param");} }
            public string effects { get {return this["effects"];} }
            public int effects_int { get {return GetInt("effects");} }
            public float effects_float { get {return GetFloat("effects");} }
            public string[] effects_cell { get {return GetCell("effects");} }
            /// <summary>
            /// incompatible_traits_cell returns the column as a string array; nothing here checks
            /// that those entries exist as keys in DataSheet_Traits.
            /// </summary>
            public string incompatible_traits { get {return this["incompatible_traits"];} }
            public int incompatible_traits_int { get {return GetInt("incompatible_traits");} }
            public float incompatible_traits_float { get {return GetFloat("incompatible_traits");} }
            public string[] incompatible_traits_cell { get {return GetCell("incompatible_traits");} }
            /// <summary>
            /// spawn_chance is exposed raw and as int and float; the accessors apply no range
            /// check, so any bounds come from the CSV data or from callers.
            /// </summary>
            public string spawn_chance { get {return this["spawn_chance"];} }
            public int spawn_chance_int { get {return GetInt("spawn_chance");} }
            public float spawn_chance_float { get {return GetFloat("spawn_chance");} }
            public string[] spawn_chance_cell { get {return GetCell("spawn_chance");} }
            /// <summary>
            /// dispose_time_min and dispose_time_max are separate columns read independently; these
            /// getters do not enforce that the minimum is at most the maximum.
            /// </summary>
            public string dispose_time_min { get {return this["dispose_time_min"];} }
            public int dispose_time_min_int { get {return GetInt("dispose_time_min");} }
            public float dispose_time_min_float { get {return GetFloat("dispose_time_min");} }
            public string[] dispose_time_min_cell { get {return GetCell("dispose_time_min");} }
            public string dispose_time_max { get {return this["dispose_time_max"];} }
            public int dispose_time_max_int { get {return GetInt("dispose_time_max");} }
            public float dispose_time_max_float { get {return GetFloat("dispose_time_max");} }
            public string[] dispose_time_max_cell { get {return GetCell("dispose_time_max");} }
            /// <summary>
            /// Last trait column; its raw text and converted forms come straight from the base, so
            /// how an empty cell reads as int or float depends on GetInt and GetFloat.
            /// </summary>
            public string ignore_limit { get {return this["ignore_limit"];} }
            public int ignore_limit_int { get {return GetInt("ignore_limit");} }
            public float ignore_limit_float { get {return GetFloat("ignore_limit");} }
            public string[] ignore_limit_cell { get {return GetCell("ignore_limit");} }
        }
        #endregion

        #region Upgrades.csv
        public partial class DataSheet_Upgrades : DataSheetBase<DataRow_Upgrades>, IDataSheet
        {
            /// <summary>
            /// The upgrade sheet follows the same construction pattern: both constructors defer to
            /// DataSheetBase, with the path and forceCommas passed through unchanged.
            /// </summary>
            public DataSheet_Upgrades() : base() { }
            public DataSheet_Upgrades(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

            /// <summary>
            /// Creates each upgrade row from headers and raw cells and returns it typed, so
            /// DataSheetBase stores DataRow_Upgrades; affix is not passed on.
            /// </summary>
            protected override DataRow_Upgrades CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                return new DataRow_Upgrades(headers, cellsRaw, forceCommas);
            }
            /// <summary>
            /// Interface indexer for the upgrade sheet, widening the typed row to DataRow for code
            /// that only holds IDataSheet.
            /// </summary>
            DataRow IDataSheet.this[string key] { get { return this[key]; } }

            /// <summary>
            /// Upgrade keys are listed in text order, so U10 and U11 precede U2; order has no
            /// effect because every property looks its row up by exact key string.
            /// </summary>
            public DataRow_Upgrades ADM_U1 { get {return this["ADM_U1"];} }
            public DataRow_Upgrades ADM_U10 { get {return this["ADM_U10"];} }
            public DataRow_Upgrades ADM_U11 { get {return this["ADM_U11"];} }
            public DataRow_Upgrades ADM_U2 { get {return this["ADM_U2"];} }
            public DataRow_Upgrades ADM_U3 { get {return this["ADM_U3"];} }
            public DataRow_Upgrades ADM_U4 { get {return this["ADM_U4"];} }
            public DataRow_Upgrades ADM_U5 { get {return this["ADM_U5"];} }
            public DataRow_Upgrades ADM_U6 { get {return this["ADM_U6"];} }
            public DataRow_Upgrades ADM_U7 { get {return this["ADM_U7"];} }
            public DataRow_Upgrades ADM_U8 { get {return this["ADM_U8"];} }
            public DataRow_Upgrades ADM_U9 { get {return this["ADM_U9"];} }
            public DataRow_Upgrades AWH_U1 { get {return this["AWH_U1"];} }
            public DataRow_Upgrades AWH_U2 { get {return this["AWH_U2"];} }
            public DataRow_Upgrades AWH_U3 { get {return this["AWH_U3"];} }
            public DataRow_Upgrades AWH_U4 { get {return this["AWH_U4"];} }
            public DataRow_Upgrades AWH_U5 { get {return this["AWH_U5"];} }
            public DataRow_Upgrades AWH_U6 { get {return this["AWH_U6"];} }
            public DataRow_Upgrades BWH_U1 { get {return this["BWH_U1"];} }
            public DataRow_Upgrades BWH_U2 { get {return this["BWH_U2"];} }
            public DataRow_Upgrades BWH_U3 { get {return this["BWH_U3"];} }
            public DataRow_Upgrades BWH_U4 { get {return this["BWH_U4"];} }
            public DataRow_Upgrades BWH_U5 { get {return this["BWH_U5"];} }
            public DataRow_Upgrades BWH_U6 { get {return this["BWH_U6"];} }
            public DataRow_Upgrades BWH_U7 { get {return this["BWH_U7"];} }
            public DataRow_Upgrades BWH_U8 { get {return this["BWH_U8"];} }
            public DataRow_Upgrades CCS_U1 { get {return this["CCS_U1"];} }
            public DataRow_Upgrades CCS_U2 { get {return this["CCS_U2"];} }
            public DataRow_Upgrades CCS_U3 { get {return this["CCS_U3"];} }
            public DataRow_Upgrades CCS_U4 { get {return this["CCS_U4"];} }
            public DataRow_Upgrades CCS_U5 { get {return this["CCS_U5"];} }
            public DataRow_Upgrades CCS_U6 { get {return this["CCS_U6"];} }
            public DataRow_Upgrades EGI_U1 { get {return this["EGI_U1"];} }
            public DataRow_Upgrades EGI_U10 { get {return this["EGI_U10"];} }
            public DataRow_Upgrades EGI_U11 { get {return this["EGI_U11"];} }
            public DataRow_Upgrades EGI_U12 { get {return this["EGI_U12"];} }
            public DataRow_Upgrades EGI_U2 { get {return this["EGI_U2"];} }
            public DataRow_Upgrades EGI_U3 { get {return this["EGI_U3"];} }
            public DataRow_Upgrades EGI_U4 { get {return this["EGI_U4"];} }
            public DataRow_Upgrades EGI_U5 { get {return this["EGI_U5"];} }
            public DataRow_Upgrades EGI_U6 { get {return this["EGI_U6"];} }
            public DataRow_Upgrades EGI_U7 { get {return this["EGI_U7"];} }
            public DataRow_Upgrades EGI_U8 { get {return this["EGI_U8"];} }
            public DataRow_Upgrades EGI_U9 { get {return this["EGI_U9"];} }
            /// <summary>
            /// Each key prefix gets its own run of numbered properties, and the keys are compared
            /// as written, upper case included.
            /// </summary>
            public DataRow_Upgrades FKT_U1 { get {return this["FKT_U1"];} }
            public DataRow_Upgrades FKT_U2 { get {return this["FKT_U2"];} }
            public DataRow_Upgrades FKT_U3 { get {return this["FKT_U3"];} }
            public DataRow_Upgrades FKT_U4 { get {return this["FKT_U4"];} }
            public DataRow_Upgrades FKT_U5 { get {return this["FKT_U5"];} }
            public DataRow_Upgrades FKT_U6 { get {return this["FKT_U6"];} }
            public DataRow_Upgrades FKT_U7 { get {return this["FKT_U7"];} }
            public DataRow_Upgrades FKT_U8 { get {return this["FKT_U8"];} }
            public DataRow_Upgrades GWH_U1 { get {return this["GWH_U1"];} }
            public DataRow_Upgrades GWH_U2 { get {return this["GWH_U2"];} }
            public DataRow_Upgrades GWH_U3 { get {return this["GWH_U3"];} }
            public DataRow_Upgrades GWH_U4 { get {return this["GWH_U4"];} }
            public DataRow_Upgrades GWH_U5 { get {return this["GWH_U5"];} }
            public DataRow_Upgrades GWH_U6 { get {return this["GWH_U6"];} }
            public DataRow_Upgrades GWH_U7 { get {return this["GWH_U7"];} }
            public DataRow_Upgrades GWH_U8 { get {return this["GWH_U8"];} }
            /// <summary>
            /// Under HOU only the keys listed here have named properties; any other key is reached
            /// by passing it to the sheet indexer directly.
            /// </summary>
            public DataRow_Upgrades HOU_U1 { get {return this["HOU_U1"];} }
            public DataRow_Upgrades HOU_U10 { get {return this["HOU_U10"];} }
            public DataRow_Upgrades HOU_U11 { get {return this["HOU_U11"];} }
            public DataRow_Upgrades HOU_U12 { get {return this["HOU_U12"];} }
            public DataRow_Upgrades HOU_U13 { get {return this["HOU_U13"];} }
            public DataRow_Upgrades HOU_U14 { get {return this["HOU_U14"];} }
            public DataRow_Upgrades HOU_U15 { get {return this["HOU_U15"];} }
            public DataRow_Upgrades HOU_U16 { get {return this["HOU_U16"];} }
            public DataRow_Upgrades HOU_U17 { get {return this["HOU_U17"];} }
            public DataRow_Upgrades HOU_U6 { get {return this["HOU_U6"];} }
            public DataRow_Upgrades HOU_U7 { get {return this["HOU_U7"];} }
            /// <summary>
            /// The final named upgrade key; adding an upgrade row to the CSV needs a matching
            /// property here only if callers want it by name rather than through the indexer.
            /// </summary>
            public DataRow_Upgrades HOU_U8 { get {return this["HOU_U8"];} }
        }
        #endregion
    }
}
