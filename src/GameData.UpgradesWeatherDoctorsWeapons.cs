/*
 * Typed, read-only views over tabular game data: each sheet class wraps a DataSheetBase keyed by
 * row name, and each row class wraps a DataRow keyed by column header. A lookup such as a weapon's
 * range runs in two steps. First the sheet's string indexer finds the row by its literal key. Then
 * a row property such as range_float asks the base row to read and convert the cell under the
 * literal header "range". Every accessor forwards to a base class on each call and keeps no state
 * of its own, so parsing and storage belong to the base types. Sheets that declare CreateRow give
 * the base a factory for the matching row type, and the explicit IDataSheet indexer returns the
 * same rows as plain DataRow to code that holds only the interface.
 */
namespace Base
{
   public partial class GameData : Singleton<GameData>
   {
      #region  DataSheet_Upgrades
      public partial class DataSheet_Upgrades : DataSheetBase<DataRow_Upgrades>, IDataSheet
      {
         /// <summary>
         /// Each named property looks up the row whose key is the exact string literal. The
         /// property name and the key are separate texts, so renaming one does not rename the
         /// other. The nullable return type lets a lookup give null, so callers check before
         /// reading columns. Only these keys have shortcuts; any other row is reached through the
         /// indexer with its key.
         /// </summary>
         public DataRow_Upgrades? HOU_U9 { get { return this["HOU_U9"]; } }
         public DataRow_Upgrades? PHM_U1 { get { return this["PHM_U1"]; } }
         public DataRow_Upgrades? PHM_U2 { get { return this["PHM_U2"]; } }
         public DataRow_Upgrades? PHM_U3 { get { return this["PHM_U3"]; } }
         public DataRow_Upgrades? PHM_U4 { get { return this["PHM_U4"]; } }
         public DataRow_Upgrades? PHM_U5 { get { return this["PHM_U5"]; } }
         public DataRow_Upgrades? PHM_U6 { get { return this["PHM_U6"]; } }
         public DataRow_Upgrades? RHB_U1 { get { return this["RHB_U1"]; } }
         public DataRow_Upgrades? RHB_U2 { get { return this["RHB_U2"]; } }
         public DataRow_Upgrades? RHB_U3 { get { return this["RHB_U3"]; } }
         public DataRow_Upgrades? RHB_U6 { get { return this["RHB_U6"]; } }
         public DataRow_Upgrades? RHB_U7 { get { return this["RHB_U7"]; } }
         public DataRow_Upgrades? RHB_U8 { get { return this["RHB_U8"]; } }
         public DataRow_Upgrades? RHB_U9 { get { return this["RHB_U9"]; } }
         public DataRow_Upgrades? RWH_U1 { get { return this["RWH_U1"]; } }
         public DataRow_Upgrades? RWH_U2 { get { return this["RWH_U2"]; } }
         public DataRow_Upgrades? RWH_U3 { get { return this["RWH_U3"]; } }
         public DataRow_Upgrades? RWH_U5 { get { return this["RWH_U5"]; } }
         public DataRow_Upgrades? RWH_U6 { get { return this["RWH_U6"]; } }
         public DataRow_Upgrades? RWH_U7 { get { return this["RWH_U7"]; } }
         public DataRow_Upgrades? RWH_U8 { get { return this["RWH_U8"]; } }
         /// <summary>
         /// SCT_U10 and SCT_U11 sit between SCT_U1 and SCT_U2 because the list follows string
         /// order. Each key is matched as whole text, so "SCT_U10" has nothing to do with "SCT_U1".
         /// </summary>
         public DataRow_Upgrades? SCT_U1 { get { return this["SCT_U1"]; } }
         public DataRow_Upgrades? SCT_U10 { get { return this["SCT_U10"]; } }
         public DataRow_Upgrades? SCT_U11 { get { return this["SCT_U11"]; } }
         public DataRow_Upgrades? SCT_U2 { get { return this["SCT_U2"]; } }
         public DataRow_Upgrades? SCT_U3 { get { return this["SCT_U3"]; } }
         public DataRow_Upgrades? SCT_U4 { get { return this["SCT_U4"]; } }
         public DataRow_Upgrades? SCT_U5 { get { return this["SCT_U5"]; } }
         public DataRow_Upgrades? SCT_U7 { get { return this["SCT_U7"]; } }
         public DataRow_Upgrades? SCT_U8 { get { return this["SCT_U8"]; } }
         public DataRow_Upgrades? SCT_U9 { get { return this["SCT_U9"]; } }
         public DataRow_Upgrades? WRH_U1 { get { return this["WRH_U1"]; } }
         public DataRow_Upgrades? WRH_U2 { get { return this["WRH_U2"]; } }
         public DataRow_Upgrades? WRH_U3 { get { return this["WRH_U3"]; } }
         public DataRow_Upgrades? WRH_U4 { get { return this["WRH_U4"]; } }
         public DataRow_Upgrades? WRH_U5 { get { return this["WRH_U5"]; } }
         public DataRow_Upgrades? WRH_U6 { get { return this["WRH_U6"]; } }
         public DataRow_Upgrades? WRH_U7 { get { return this["WRH_U7"]; } }
         public DataRow_Upgrades? WRH_U8 { get { return this["WRH_U8"]; } }
         public DataRow_Upgrades? WRH_U9 { get { return this["WRH_U9"]; } }
      }
      #endregion
      #region  DataRow_Upgrades
      /// <summary>
      /// Row of the upgrades sheet. Each column is exposed four ways: as raw text, as int, as float
      /// and as a string array. All four are read fresh from the base row on every access, with no
      /// caching.
      /// </summary>
      public class DataRow_Upgrades : DataRow
      {
         /// <summary>
         /// Defers entirely to the parameterless DataRow constructor; nothing here fills headers or
         /// cells.
         /// </summary>
         public DataRow_Upgrades () : base()
         {
         }

         /// <summary>
         /// Receives the header names and raw cell strings for one sheet line and passes them, with
         /// forceCommas, to the base unchanged, along with a fixed true for the base's fourth
         /// parameter. Every row type in this file passes that same true.
         /// </summary>
         public DataRow_Upgrades (string[] headers, string[] cellsRaw, bool forceCommas) :
            base(headers, cellsRaw, forceCommas, true)
         {
         }

         /// <summary>
         /// All four id accessors read the same cell. The suffix only chooses which conversion the
         /// base applies, so id, id_int, id_float and id_cell always read the same column.
         /// </summary>
         public string id { get { return this["id"]; } }
         public int id_int { get { return GetInt("id"); } }
         public float id_float { get { return GetFloat("id"); } }
         /// <summary>
         /// The _cell form returns the cell as a string array, which suits a cell that carries more
         /// than one entry; how the text is split is decided by GetCell in the base row.
         /// </summary>
         public string[] id_cell { get { return GetCell("id"); } }
         /// <summary>
         /// related_buildings and prerequisites get the same four conversions as every other
         /// column. Where such a cell carries several entries, the _cell accessor is the one that
         /// returns them separately.
         /// </summary>
         public string related_buildings { get { return this["related_buildings"]; } }
         public int related_buildings_int { get { return GetInt("related_buildings"); } }
         public float related_buildings_float { get { return GetFloat("related_buildings"); } }
         public string[] related_buildings_cell { get { return GetCell("related_buildings"); } }
         public string prerequisites { get { return this["prerequisites"]; } }
         public int prerequisites_int { get { return GetInt("prerequisites"); } }
         public float prerequisites_float { get { return GetFloat("prerequisites"); } }
         public string[] prerequisites_cell { get { return GetCell("prerequisites"); } }
         /// <summary>
         /// The header literal is the only link between a property and its column, so it must match
         /// the sheet's header text exactly; tree_position and tree_size follow the same rule as
         /// every getter here.
         /// </summary>
         public string tree_position { get { return this["tree_position"]; } }
         public int tree_position_int { get { return GetInt("tree_position"); } }
         public float tree_position_float { get { return GetFloat("tree_position"); } }
         public string[] tree_position_cell { get { return GetCell("tree_position"); } }
         public string tree_size { get { return this["tree_size"]; } }
         public int tree_size_int { get { return GetInt("tree_size"); } }
         public float tree_size_float { get { return GetFloat("tree_size"); } }
         public string[] tree_size_cell { get { return GetCell("tree_size"); } }
         /// <summary>
         /// Each _int or _float getter converts on every call. Code that reads build_cost_int
         /// inside a loop pays for the base conversion each time, so keep the result in a local
         /// when it is needed repeatedly.
         /// </summary>
         public string build_time { get { return this["build_time"]; } }
         public int build_time_int { get { return GetInt("build_time"); } }
         public float build_time_float { get { return GetFloat("build_time"); } }
         public string[] build_time_cell { get { return GetCell("build_time"); } }
         public string build_cost { get { return this["build_cost"]; } }
         public int build_cost_int { get { return GetInt("build_cost"); } }
         public float build_cost_float { get { return GetFloat("build_cost"); } }
         public string[] build_cost_cell { get { return GetCell("build_cost"); } }
         /// <summary>
         /// Columns come in parallel param/value groups: param/value, then param_1/value_1 through
         /// param_5/value_5, six groups in all. Each group's getters read only their own two
         /// headers, so adding a seventh group means adding both headers to the sheet and both sets
         /// of four accessors here.
         /// </summary>
         public string param { get { return this["param"]; } }
         public int param_int { get { return GetInt("param"); } }
         public float param_float { get { return GetFloat("param"); } }
         public string[] param_cell { get { return GetCell("param"); } }
         public string value { get { return this["value"]; } }
         public int value_int { get { return GetInt("value"); } }
         public float value_float { get { return GetFloat("value"); } }
         public string[] value_cell { get { return GetCell("value"); } }
         public string param_1 { get { return this["param_1"]; } }
         public int param_1_int { get { return GetInt("param_1"); } }
         public float param_1_float { get { return GetFloat("param_1"); } }
         public string[] param_1_cell { get { return GetCell("param_1"); } }
         public string value_1 { get { return this["value_1"]; } }
         public int value_1_int { get { return GetInt("value_1"); } }
         public float value_1_float { get { return GetFloat("value_1"); } }
         public string[] value_1_cell { get { return GetCell("value_1"); } }
         public string param_2 { get { return this["param_2"]; } }
         public int param_2_int { get { return GetInt("param_2"); } }
         public float param_2_float { get { return GetFloat("param_2"); } }
         public string[] param_2_cell { get { return GetCell("param_2"); } }
         public string value_2 { get { return this["value_2"]; } }
         public int value_2_int { get { return GetInt("value_2"); } }
         public float value_2_float { get { return GetFloat("value_2"); } }
         public string[] value_2_cell { get { return GetCell("value_2"); } }
         public string param_3 { get { return this["param_3"]; } }
         public int param_3_int { get { return GetInt("param_3"); } }
         public float param_3_float { get { return GetFloat("param_3"); } }
         public string[] param_3_cell { get { return GetCell("param_3"); } }
         public string value_3 { get { return this["value_3"]; } }
         public int value_3_int { get { return GetInt("value_3"); } }
         public float value_3_float { get { return GetFloat("value_3"); } }
         public string[] value_3_cell { get { return GetCell("value_3"); } }
         public string param_4 { get { return this["param_4"]; } }
         public int param_4_int { get { return GetInt("param_4"); } }
         public float param_4_float { get { return GetFloat("param_4"); } }
         public string[] param_4_cell { get { return GetCell("param_4"); } }
         public string value_4 { get { return this["value_4"]; } }
         public int value_4_int { get { return GetInt("value_4"); } }
         public float value_4_float { get { return GetFloat("value_4"); } }
         public string[] value_4_cell { get { return GetCell("value_4"); } }
         /// <summary>
         /// param_5 and value_5 are the last group. Nothing in this class iterates the groups, so
         /// code that walks them must name each header itself.
         /// </summary>
         public string param_5 { get { return this["param_5"]; } }
         public int param_5_int { get { return GetInt("param_5"); } }
         public float param_5_float { get { return GetFloat("param_5"); } }
         public string[] param_5_cell { get { return GetCell("param_5"); } }
         public string value_5 { get { return this["value_5"]; } }
         public int value_5_int { get { return GetInt("value_5"); } }
         public float value_5_float { get { return GetFloat("value_5"); } }
         public string[] value_5_cell { get { return GetCell("value_5"); } }
      }
      #endregion
      #region  DataSheet_WeatherPatterns
      /// <summary>
      /// Weather-pattern sheet. Its rows are built as DataRow_WeatherPatterns through CreateRow and
      /// reached by the season keys below.
      /// </summary>
      public class DataSheet_WeatherPatterns : DataSheetBase<DataRow_WeatherPatterns>, IDataSheet
      {
         /// <summary>
         /// Takes no path; construction is left wholly to the base.
         /// </summary>
         public DataSheet_WeatherPatterns() : base()
         {
         }

         /// <summary>
         /// filePath and forceCommas go straight to the base constructor. Whatever is done with the
         /// path happens there, since this constructor adds no checks of its own.
         /// </summary>
         public DataSheet_WeatherPatterns(string filePath, bool forceCommas) : base(filePath, forceCommas)
         {
         }

         /// <summary>
         /// Overrides the base's row factory so the sheet holds typed rows. It returns a new
         /// DataRow_WeatherPatterns built from the given header and cell arrays.
         /// </summary>
         protected override DataRow_WeatherPatterns CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string? affix = null)
         {
            return new DataRow_WeatherPatterns(headers, cellsRaw, forceCommas);
         }

         /// <summary>
         /// Explicit interface implementation. Code holding the sheet as IDataSheet gets the same
         /// row object as the typed indexer, returned as DataRow. No cast is needed, because
         /// DataRow_WeatherPatterns derives from DataRow.
         /// </summary>
         DataRow? IDataSheet.this[string key] { get { return this[key]; } }


         /// <summary>
         /// summer, autumn, winter and spring are the only named rows, and each getter repeats the
         /// lookup by key on every call.
         /// </summary>
         public DataRow_WeatherPatterns? summer { get { return this["summer"]; } }
         public DataRow_WeatherPatterns? autumn { get { return this["autumn"]; } }
         public DataRow_WeatherPatterns? winter { get { return this["winter"]; } }
         public DataRow_WeatherPatterns? spring { get { return this["spring"]; } }
      }
      #endregion
      #region  DataRow_WeatherPatterns
      /// <summary>
      /// Every getter names its header as a literal. A new weather column in the sheet therefore
      /// stays unreachable through this class until a matching group of four accessors is added.
      /// </summary>
      public class DataRow_WeatherPatterns : DataRow
      {
         public DataRow_WeatherPatterns () : base()
         {
         }

         public DataRow_WeatherPatterns (string[] headers, string[] cellsRaw, bool forceCommas) :
            base(headers, cellsRaw, forceCommas, true)
         {
         }

         /// <summary>
         /// current_weather goes through the same string, int, float and cell conversions as the
         /// weather-kind columns; nothing in this class relates its value to theirs.
         /// </summary>
         public string current_weather { get { return this["current_weather"]; } }
         public int current_weather_int { get { return GetInt("current_weather"); } }
         public float current_weather_float { get { return GetFloat("current_weather"); } }
         public string[] current_weather_cell { get { return GetCell("current_weather"); } }
         /// <summary>
         /// The columns from sun onward share one layout. Comparing seasons, for instance
         /// summer.sun_float against winter.sun_float, reads the same header in two different rows.
         /// </summary>
         public string sun { get { return this["sun"]; } }
         public int sun_int { get { return GetInt("sun"); } }
         public float sun_float { get { return GetFloat("sun"); } }
         public string[] sun_cell { get { return GetCell("sun"); } }
         public string soft_rain { get { return this["soft_rain"]; } }
         public int soft_rain_int { get { return GetInt("soft_rain"); } }
         public float soft_rain_float { get { return GetFloat("soft_rain"); } }
         public string[] soft_rain_cell { get { return GetCell("soft_rain"); } }
         public string medium_rain { get { return this["medium_rain"]; } }
         public int medium_rain_int { get { return GetInt("medium_rain"); } }
         public float medium_rain_float { get { return GetFloat("medium_rain"); } }
         public string[] medium_rain_cell { get { return GetCell("medium_rain"); } }
         public string heavy_rain { get { return this["heavy_rain"]; } }
         public int heavy_rain_int { get { return GetInt("heavy_rain"); } }
         public float heavy_rain_float { get { return GetFloat("heavy_rain"); } }
         public string[] heavy_rain_cell { get { return GetCell("heavy_rain"); } }
         /// <summary>
         /// This header puts the kind first (snow_soft), while the rain headers put the strength
         /// first; each literal must match the sheet as written.
         /// </summary>
         public string snow_soft { get { return this["snow_soft"]; } }
         public int snow_soft_int { get { return GetInt("snow_soft"); } }
         public float snow_soft_float { get { return GetFloat("snow_soft"); } }
         public string[] snow_soft_cell { get { return GetCell("snow_soft"); } }
         public string fog_soft { get { return this["fog_soft"]; } }
         public int fog_soft_int { get { return GetInt("fog_soft"); } }
         public float fog_soft_float { get { return GetFloat("fog_soft"); } }
         public string[] fog_soft_cell { get { return GetCell("fog_soft"); } }
         /// <summary>
         /// fog_soft, fog_medium, fog_heavy and fog_rain are four independent columns. This class
         /// does not combine them, so any total or choice among them is made by the caller.
         /// </summary>
         public string fog_medium { get { return this["fog_medium"]; } }
         public int fog_medium_int { get { return GetInt("fog_medium"); } }
         public float fog_medium_float { get { return GetFloat("fog_medium"); } }
         public string[] fog_medium_cell { get { return GetCell("fog_medium"); } }
         public string fog_heavy { get { return this["fog_heavy"]; } }
         public int fog_heavy_int { get { return GetInt("fog_heavy"); } }
         public float fog_heavy_float { get { return GetFloat("fog_heavy"); } }
         public string[] fog_heavy_cell { get { return GetCell("fog_heavy"); } }
         public string fog_rain { get { return this["fog_rain"]; } }
         public int fog_rain_int { get { return GetInt("fog_rain"); } }
         public float fog_rain_float { get { return GetFloat("fog_rain"); } }
         public string[] fog_rain_cell { get { return GetCell("fog_rain"); } }
      }
      #endregion
      #region  DataSheet_Units_Specializations_Doctor
      /// <summary>
      /// Doctor-specialization sheet, built like the weather sheet: loading is left to the base, a
      /// factory creates typed rows and the IDataSheet indexer exposes them.
      /// </summary>
      public class DataSheet_Units_Specializations_Doctor : DataSheetBase<DataRow_Units_Specializations_Doctor>, IDataSheet
      {
         public DataSheet_Units_Specializations_Doctor() : base()
         {
         }

         /// <summary>
         /// Passes the path and comma flag to the base without checks.
         /// </summary>
         public DataSheet_Units_Specializations_Doctor(string filePath, bool forceCommas) : base(filePath, forceCommas)
         {
         }

         /// <summary>
         /// Factory override that produces DataRow_Units_Specializations_Doctor, so rows fetched
         /// from this sheet carry the doctor column accessors.
         /// </summary>
         protected override DataRow_Units_Specializations_Doctor CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string? affix = null)
         {
            return new DataRow_Units_Specializations_Doctor(headers, cellsRaw, forceCommas);
         }

         /// <summary>
         /// Lets interface-level callers read these rows as DataRow; the result is the same object
         /// the typed indexer returns.
         /// </summary>
         DataRow? IDataSheet.this[string key] { get { return this[key]; } }


         /// <summary>
         /// Three named specializations; any other row is reached through the indexer with its
         /// literal key.
         /// </summary>
         public DataRow_Units_Specializations_Doctor? doctor_spec_physical_t1 { get { return this["doctor_spec_physical_t1"]; } }
         public DataRow_Units_Specializations_Doctor? doctor_spec_psychological_t1 { get { return this["doctor_spec_psychological_t1"]; } }
         public DataRow_Units_Specializations_Doctor? doctor_spec_chemical_t1 { get { return this["doctor_spec_chemical_t1"]; } }
      }
      #endregion
      #region  DataRow_Units_Specializations_Doctor
      /// <summary>
      /// Most columns come in pairs whose headers end in _choosen and _other. The accessors repeat
      /// that spelling, because each property reads its header by exactly that text.
      /// </summary>
      public class DataRow_Units_Specializations_Doctor : DataRow
      {
         public DataRow_Units_Specializations_Doctor () : base()
         {
         }

         public DataRow_Units_Specializations_Doctor (string[] headers, string[] cellsRaw, bool forceCommas) :
            base(headers, cellsRaw, forceCommas, true)
         {
         }

         /// <summary>
         /// id is a column inside the row and is separate from the key the sheet indexer uses;
         /// nothing in this class checks that the two agree.
         /// </summary>
         public string id { get { return this["id"]; } }
         public int id_int { get { return GetInt("id"); } }
         public float id_float { get { return GetFloat("id"); } }
         public string[] id_cell { get { return GetCell("id"); } }
         /// <summary>
         /// A caller matching against wound_type can compare the raw string or a converted number;
         /// both read this same cell.
         /// </summary>
         public string wound_type { get { return this["wound_type"]; } }
         public int wound_type_int { get { return GetInt("wound_type"); } }
         public float wound_type_float { get { return GetFloat("wound_type"); } }
         public string[] wound_type_cell { get { return GetCell("wound_type"); } }
         /// <summary>
         /// The spelling choosen is part of the header literal. Changing it in only one place would
         /// leave the accessor no longer matching the sheet's header.
         /// </summary>
         public string op_time_mod_choosen { get { return this["op_time_mod_choosen"]; } }
         public int op_time_mod_choosen_int { get { return GetInt("op_time_mod_choosen"); } }
         public float op_time_mod_choosen_float { get { return GetFloat("op_time_mod_choosen"); } }
         public string[] op_time_mod_choosen_cell { get { return GetCell("op_time_mod_choosen"); } }
         public string op_time_mod_other { get { return this["op_time_mod_other"]; } }
         public int op_time_mod_other_int { get { return GetInt("op_time_mod_other"); } }
         public float op_time_mod_other_float { get { return GetFloat("op_time_mod_other"); } }
         public string[] op_time_mod_other_cell { get { return GetCell("op_time_mod_other"); } }
         /// <summary>
         /// The rehab pair repeats the op_time layout, one header per side, each with its own four
         /// accessors.
         /// </summary>
         public string rehab_time_mod_choosen { get { return this["rehab_time_mod_choosen"]; } }
         public int rehab_time_mod_choosen_int { get { return GetInt("rehab_time_mod_choosen"); } }
         public float rehab_time_mod_choosen_float { get { return GetFloat("rehab_time_mod_choosen"); } }
         public string[] rehab_time_mod_choosen_cell { get { return GetCell("rehab_time_mod_choosen"); } }
         public string rehab_time_mod_other { get { return this["rehab_time_mod_other"]; } }
         public int rehab_time_mod_other_int { get { return GetInt("rehab_time_mod_other"); } }
         public float rehab_time_mod_other_float { get { return GetFloat("rehab_time_mod_other"); } }
         public string[] rehab_time_mod_other_cell { get { return GetCell("rehab_time_mod_other"); } }
         /// <summary>
         /// The operation-chance columns form three pairs: fail, comp and simp. Each member of a
         /// pair is read independently, so the class never combines a _choosen value with its
         /// _other partner.
         /// </summary>
         public string op_chance_fail_mod_choosen { get { return this["op_chance_fail_mod_choosen"]; } }
         public int op_chance_fail_mod_choosen_int { get { return GetInt("op_chance_fail_mod_choosen"); } }
         public float op_chance_fail_mod_choosen_float { get { return GetFloat("op_chance_fail_mod_choosen"); } }
         public string[] op_chance_fail_mod_choosen_cell { get { return GetCell("op_chance_fail_mod_choosen"); } }
         public string op_chance_fail_mod_other { get { return this["op_chance_fail_mod_other"]; } }
         public int op_chance_fail_mod_other_int { get { return GetInt("op_chance_fail_mod_other"); } }
         public float op_chance_fail_mod_other_float { get { return GetFloat("op_chance_fail_mod_other"); } }
         public string[] op_chance_fail_mod_other_cell { get { return GetCell("op_chance_fail_mod_other"); } }
         public string op_chance_comp_mod_choosen { get { return this["op_chance_comp_mod_choosen"]; } }
         public int op_chance_comp_mod_choosen_int { get { return GetInt("op_chance_comp_mod_choosen"); } }
         public float op_chance_comp_mod_choosen_float { get { return GetFloat("op_chance_comp_mod_choosen"); } }
         public string[] op_chance_comp_mod_choosen_cell { get { return GetCell("op_chance_comp_mod_choosen"); } }
         /// <summary>
         /// The header of this column, op_chance_comp_other, has no _mod, while its partner
         /// op_chance_comp_mod_choosen does. The accessor names follow each header exactly, so the
         /// two members of this pair are named differently.
         /// </summary>
         public string op_chance_comp_other { get { return this["op_chance_comp_other"]; } }
         public int op_chance_comp_other_int { get { return GetInt("op_chance_comp_other"); } }
         public float op_chance_comp_other_float { get { return GetFloat("op_chance_comp_other"); } }
         public string[] op_chance_comp_other_cell { get { return GetCell("op_chance_comp_other"); } }
         public string op_chance_simp_mod_choosen { get { return this["op_chance_simp_mod_choosen"]; } }
         public int op_chance_simp_mod_choosen_int { get { return GetInt("op_chance_simp_mod_choosen"); } }
         public float op_chance_simp_mod_choosen_float { get { return GetFloat("op_chance_simp_mod_choosen"); } }
         public string[] op_chance_simp_mod_choosen_cell { get { return GetCell("op_chance_simp_mod_choosen"); } }
         /// <summary>
         /// This is the last column of the row. Each of the five pairs from op_time to
         /// op_chance_simp gets eight accessors, four per side.
         /// </summary>
         public string op_chance_simp_mod_other { get { return this["op_chance_simp_mod_other"]; } }
         public int op_chance_simp_mod_other_int { get { return GetInt("op_chance_simp_mod_other"); } }
         public float op_chance_simp_mod_other_float { get { return GetFloat("op_chance_simp_mod_other"); } }
         public string[] op_chance_simp_mod_other_cell { get { return GetCell("op_chance_simp_mod_other"); } }
      }
      #endregion
      #region  DataSheet_Weapons
      /// <summary>
      /// Weapon sheet keyed by weapon id, with six named shortcuts; loading and storage stay in the
      /// base.
      /// </summary>
      public class DataSheet_Weapons : DataSheetBase<DataRow_Weapons>, IDataSheet
      {
         public DataSheet_Weapons() : base()
         {
         }

         /// <summary>
         /// Forwards the path and comma flag to the base without checks.
         /// </summary>
         public DataSheet_Weapons(string filePath, bool forceCommas) : base(filePath, forceCommas)
         {
         }

         /// <summary>
         /// Factory override that creates DataRow_Weapons, so rows from this sheet expose the
         /// weapon columns.
         /// </summary>
         protected override DataRow_Weapons CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string? affix = null)
         {
            return new DataRow_Weapons(headers, cellsRaw, forceCommas);
         }

         /// <summary>
         /// Interface indexer that returns the typed row as its DataRow base, the same object the
         /// typed indexer gives.
         /// </summary>
         DataRow? IDataSheet.this[string key] { get { return this[key]; } }


         /// <summary>
         /// base_rifle and base_rifle_german are separate keys and so separate rows; the caller
         /// chooses which one applies.
         /// </summary>
         public DataRow_Weapons? base_rifle { get { return this["base_rifle"]; } }
         public DataRow_Weapons? bayonet { get { return this["bayonet"]; } }
         public DataRow_Weapons? machine_gun { get { return this["machine_gun"]; } }
         public DataRow_Weapons? artillery_shell { get { return this["artillery_shell"]; } }
         public DataRow_Weapons? base_rifle_german { get { return this["base_rifle_german"]; } }
         public DataRow_Weapons? gas_shell { get { return this["gas_shell"]; } }
      }
      #endregion
      #region  DataRow_Weapons
      public partial class DataRow_Weapons : DataRow
      {
         /// <summary>
         /// Defers to the parameterless DataRow constructor.
         /// </summary>
         public DataRow_Weapons () : base()
         {
         }

         /// <summary>
         /// Forwards the line's headers and cells, with forceCommas and a fixed true, exactly as
         /// the other row types do.
         /// </summary>
         public DataRow_Weapons (string[] headers, string[] cellsRaw, bool forceCommas) :
            base(headers, cellsRaw, forceCommas, true)
         {
         }

         public string id { get { return this["id"]; } }
         public int id_int { get { return GetInt("id"); } }
         public float id_float { get { return GetFloat("id"); } }
         public string[] id_cell { get { return GetCell("id"); } }
         /// <summary>
         /// The combat columns from accuracy through shot_cost can each be read as text, int, float
         /// or array. The right form depends on how the sheet writes the cell, since each getter
         /// converts the same text in its own way.
         /// </summary>
         public string accuracy { get { return this["accuracy"]; } }
         public int accuracy_int { get { return GetInt("accuracy"); } }
         public float accuracy_float { get { return GetFloat("accuracy"); } }
         public string[] accuracy_cell { get { return GetCell("accuracy"); } }
         public string range { get { return this["range"]; } }
         public int range_int { get { return GetInt("range"); } }
         public float range_float { get { return GetFloat("range"); } }
         public string[] range_cell { get { return GetCell("range"); } }
         /// <summary>
         /// attack_delay, damage_delay and reloading_delay are three independent columns. Nothing
         /// here derives one from another, so any ordering in time between them is applied by the
         /// code that reads them.
         /// </summary>
         public string attack_delay { get { return this["attack_delay"]; } }
         public int attack_delay_int { get { return GetInt("attack_delay"); } }
         public float attack_delay_float { get { return GetFloat("attack_delay"); } }
         public string[] attack_delay_cell { get { return GetCell("attack_delay"); } }
         public string damage_delay { get { return this["damage_delay"]; } }
         public int damage_delay_int { get { return GetInt("damage_delay"); } }
         public float damage_delay_float { get { return GetFloat("damage_delay"); } }
         public string[] damage_delay_cell { get { return GetCell("damage_delay"); } }
         public string reloading_delay { get { return this["reloading_delay"]; } }
         public int reloading_delay_int { get { return GetInt("reloading_delay"); } }
         public float reloading_delay_float { get { return GetFloat("reloading_delay"); } }
         public string[] reloading_delay_cell { get { return GetCell("reloading_delay"); } }
         /// <summary>
         /// mag_size and crate_size are returned as stored. With mag_size 5 and crate_size 50, this
         /// class returns just 5 and 50; any ratio between them is worked out by the caller.
         /// </summary>
         public string mag_size { get { return this["mag_size"]; } }
         public int mag_size_int { get { return GetInt("mag_size"); } }
         public float mag_size_float { get { return GetFloat("mag_size"); } }
         public string[] mag_size_cell { get { return GetCell("mag_size"); } }
         public string crate_size { get { return this["crate_size"]; } }
         public int crate_size_int { get { return GetInt("crate_size"); } }
         public float crate_size_float { get { return GetFloat("crate_size"); } }
         public string[] crate_size_cell { get { return GetCell("crate_size"); } }
         public string shot_cost { get { return this["shot_cost"]; } }
         public int shot_cost_int { get { return GetInt("shot_cost"); } }
         public float shot_cost_float { get { return GetFloat("shot_cost"); } }
         public string[] shot_cost_cell { get { return GetCell("shot_cost"); } }
         /// <summary>
         /// Sound and model columns come in per-side pairs ending _entente and _germans. The row
         /// only returns each header's text, so choosing the column for a unit's side is up to the
         /// caller.
         /// </summary>
         public string sound_entente { get { return this["sound_entente"]; } }
         public int sound_entente_int { get { return GetInt("sound_entente"); } }
         public float sound_entente_float { get { return GetFloat("sound_entente"); } }
         public string[] sound_entente_cell { get { return GetCell("sound_entente"); } }
         public string sound_germans { get { return this["sound_germans"]; } }
         public int sound_germans_int { get { return GetInt("sound_germans"); } }
         public float sound_germans_float { get { return GetFloat("sound_germans"); } }
         public string[] sound_germans_cell { get { return GetCell("sound_germans"); } }
         /// <summary>
         /// Miss sounds follow the same per-side pairing as the hit sounds above, each read from
         /// its own header.
         /// </summary>
         public string sound_miss_entente { get { return this["sound_miss_entente"]; } }
         public int sound_miss_entente_int { get { return GetInt("sound_miss_entente"); } }
         public float sound_miss_entente_float { get { return GetFloat("sound_miss_entente"); } }
         public string[] sound_miss_entente_cell { get { return GetCell("sound_miss_entente"); } }
         public string sound_miss_germans { get { return this["sound_miss_germans"]; } }
         public int sound_miss_germans_int { get { return GetInt("sound_miss_germans"); } }
         public float sound_miss_germans_float { get { return GetFloat("sound_miss_germans"); } }
         public string[] sound_miss_germans_cell { get { return GetCell("sound_miss_germans"); } }
         /// <summary>
         /// Model columns are paired by side like the sounds; the text is returned as stored, and
         /// any resolution into an asset happens outside this class.
         /// </summary>
         public string model_entente { get { return this["model_entente"]; } }
         public int model_entente_int { get { return GetInt("model_entente"); } }
         public float model_entente_float { get { return GetFloat("model_entente"); } }
         public string[] model_entente_cell { get { return GetCell("model_entente"); } }
         public string model_germans { get { return this["model_germans"]; } }
         public int model_germans_int { get { return GetInt("model_germans"); } }
         public float model_germans_float { get { return GetFloat("model_germans"); } }
         public string[] model_germans_cell { get { return GetCell("model_germans"); } }
         /// <summary>
         /// wound_distribution is read on its own; this class keeps no link between it and the
         /// physical_ and chemical_ columns that follow, so any relation between them is handled by
         /// the caller.
         /// </summary>
         public string wound_distribution { get { return this["wound_distribution"]; } }
         public int wound_distribution_int { get { return GetInt("wound_distribution"); } }
         public float wound_distribution_float { get { return GetFloat("wound_distribution"); } }
         public string[] wound_distribution_cell { get { return GetCell("wound_distribution"); } }
         /// <summary>
         /// physical_1 to physical_3 and chemical_1 to chemical_2 are five separate numbered
         /// columns. There is no indexed form here, so iterating them means naming each accessor.
         /// </summary>
         public string physical_1 { get { return this["physical_1"]; } }
         public int physical_1_int { get { return GetInt("physical_1"); } }
         public float physical_1_float { get { return GetFloat("physical_1"); } }
         public string[] physical_1_cell { get { return GetCell("physical_1"); } }
         public string physical_2 { get { return this["physical_2"]; } }
         public int physical_2_int { get { return GetInt("physical_2"); } }
         public float physical_2_float { get { return GetFloat("physical_2"); } }
         public string[] physical_2_cell { get { return GetCell("physical_2"); } }
         public string physical_3 { get { return this["physical_3"]; } }
         public int physical_3_int { get { return GetInt("physical_3"); } }
         public float physical_3_float { get { return GetFloat("physical_3"); } }
         public string[] physical_3_cell { get { return GetCell("physical_3"); } }
         public string chemical_1 { get { return this["chemical_1"]; } }
         public int chemical_1_int { get { return GetInt("chemical_1"); } }
         public float chemical_1_float { get { return GetFloat("chemical_1"); } }
         public string[] chemical_1_cell { get { return GetCell("chemical_1"); } }
         /// <summary>
         /// chemical_2 is the row's last column; a new numbered column needs its own header literal
         /// and a full group of four accessors.
         /// </summary>
         public string chemical_2 { get { return this["chemical_2"]; } }
         public int chemical_2_int { get { return GetInt("chemical_2"); } }
         public float chemical_2_float { get { return GetFloat("chemical_2"); } }
         public string[] chemical_2_cell { get { return GetCell("chemical_2"); } }
      }
      #endregion
   }
}
