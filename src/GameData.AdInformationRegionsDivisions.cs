/*
 * Gives named, typed access to rows of the ad information sheet. Each read-only property passes
 * one fixed string key to the string indexer inherited from DataSheetBase<DataRow_AdInformation>
 * and returns the DataRow_AdInformation that indexer yields. The class adds no fields and caches
 * nothing, so every read goes through the base sheet's lookup and reflects whatever the sheet
 * holds for that key at that moment. Each key is spelled exactly like its property, and C# rejects
 * two members of one class with the same name, even across partial declarations, so no two
 * accessors here can share a key. The keys fall into prefixed families (regions, divisions,
 * nationality-first unit entries, a trait, medic and nurse types, and numbered fun facts), but
 * declaration order has no effect on which row a getter returns.
 */
namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
        public partial class DataSheet_AdInformation : GameData.DataSheetBase<DataRow_AdInformation>, GameData.IDataSheet
        {
            /// <summary>
            /// Every getter in this class has this same shape. It hands a literal key to
            /// this[string] and returns the result unchanged, with no null check, fallback value or
            /// exception handling around the call. Whatever the base indexer does for a key its
            /// data lacks, whether it returns a default or throws, reaches the caller directly. The
            /// string literal is separate from the property name, so renaming the property in an
            /// editor leaves the key untouched, and the two must be edited together to keep them
            /// identical.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_aisne { get { return this["ad_region_aisne"]; } }
            public GameData.DataRow_AdInformation ad_region_allier { get { return this["ad_region_allier"]; } }
            /// <summary>
            /// ad_region_alpes and ad_region_alpes_maritimes are two distinct keys, because each
            /// getter passes its complete string. The same applies to charente/charente_maritime,
            /// eure/eure_et_loir, loire/loire_atlantique, lot/lot_et_garonne and other pairs
            /// further down. Any code that matches rows by key prefix rather than by whole key
            /// would catch both members of such a pair.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_alpes { get { return this["ad_region_alpes"]; } }
            public GameData.DataRow_AdInformation ad_region_alpes_maritimes { get { return this["ad_region_alpes_maritimes"]; } }
            public GameData.DataRow_AdInformation ad_region_ardeche { get { return this["ad_region_ardeche"]; } }
            public GameData.DataRow_AdInformation ad_region_ardennes { get { return this["ad_region_ardennes"]; } }
            public GameData.DataRow_AdInformation ad_region_ariege { get { return this["ad_region_ariege"]; } }
            public GameData.DataRow_AdInformation ad_region_aube { get { return this["ad_region_aube"]; } }
            public GameData.DataRow_AdInformation ad_region_aude { get { return this["ad_region_aude"]; } }
            public GameData.DataRow_AdInformation ad_region_aveyron { get { return this["ad_region_aveyron"]; } }
            /// <summary>
            /// The key is the single word bouches with no further suffix. Callers must use this
            /// exact string and not a longer form, because the indexer receives nothing beyond it.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_bouches { get { return this["ad_region_bouches"]; } }
            public GameData.DataRow_AdInformation ad_region_calvados { get { return this["ad_region_calvados"]; } }
            public GameData.DataRow_AdInformation ad_region_cantal { get { return this["ad_region_cantal"]; } }
            public GameData.DataRow_AdInformation ad_region_charente { get { return this["ad_region_charente"]; } }
            public GameData.DataRow_AdInformation ad_region_charente_maritime { get { return this["ad_region_charente_maritime"]; } }
            public GameData.DataRow_AdInformation ad_region_cher { get { return this["ad_region_cher"]; } }
            public GameData.DataRow_AdInformation ad_region_correze { get { return this["ad_region_correze"]; } }
            /// <summary>
            /// ad_region_cote and ad_region_cotes_armor on the next line differ already in the
            /// fourth letter of the last part (cote against cotes). The shorter key is therefore
            /// not a prefix of the longer one, and a prefix search for ad_region_cote still finds
            /// both.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_cote { get { return this["ad_region_cote"]; } }
            public GameData.DataRow_AdInformation ad_region_cotes_armor { get { return this["ad_region_cotes_armor"]; } }
            public GameData.DataRow_AdInformation ad_region_creuse { get { return this["ad_region_creuse"]; } }
            public GameData.DataRow_AdInformation ad_region_dordogne { get { return this["ad_region_dordogne"]; } }
            public GameData.DataRow_AdInformation ad_region_doubs { get { return this["ad_region_doubs"]; } }
            public GameData.DataRow_AdInformation ad_region_drome { get { return this["ad_region_drome"]; } }
            public GameData.DataRow_AdInformation ad_region_eure { get { return this["ad_region_eure"]; } }
            public GameData.DataRow_AdInformation ad_region_eure_et_loir { get { return this["ad_region_eure_et_loir"]; } }
            public GameData.DataRow_AdInformation ad_region_finistere { get { return this["ad_region_finistere"]; } }
            public GameData.DataRow_AdInformation ad_region_gard { get { return this["ad_region_gard"]; } }
            /// <summary>
            /// The haute_ form, like haute_loire, haute_marne and haute_saone further down, is a
            /// separate key from the plain form. Here the plain form (ad_region_garonne) has no
            /// accessor at all, while garonne also appears inside lot_et_garonne and
            /// tarn_et_garonne. Searching keys by the substring garonne returns three getters, each
            /// tied to its own row.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_haute_garonne { get { return this["ad_region_haute_garonne"]; } }
            public GameData.DataRow_AdInformation ad_region_gers { get { return this["ad_region_gers"]; } }
            public GameData.DataRow_AdInformation ad_region_gironde { get { return this["ad_region_gironde"]; } }
            public GameData.DataRow_AdInformation ad_region_herault { get { return this["ad_region_herault"]; } }
            public GameData.DataRow_AdInformation ad_region_ille_et_vilaine { get { return this["ad_region_ille_et_vilaine"]; } }
            /// <summary>
            /// The key is kept exactly as written, including the er in indre_er_loire. It is
            /// separate from ad_region_indre on the next line, and a lookup spelled any other way
            /// is a different key that these getters never pass.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_indre_er_loire { get { return this["ad_region_indre_er_loire"]; } }
            public GameData.DataRow_AdInformation ad_region_indre { get { return this["ad_region_indre"]; } }
            public GameData.DataRow_AdInformation ad_region_isere { get { return this["ad_region_isere"]; } }
            public GameData.DataRow_AdInformation ad_region_jura { get { return this["ad_region_jura"]; } }
            public GameData.DataRow_AdInformation ad_region_landes { get { return this["ad_region_landes"]; } }
            public GameData.DataRow_AdInformation ad_region_loir_et_cher { get { return this["ad_region_loir_et_cher"]; } }
            public GameData.DataRow_AdInformation ad_region_loire { get { return this["ad_region_loire"]; } }
            public GameData.DataRow_AdInformation ad_region_haute_loire { get { return this["ad_region_haute_loire"]; } }
            public GameData.DataRow_AdInformation ad_region_loire_atlantique { get { return this["ad_region_loire_atlantique"]; } }
            public GameData.DataRow_AdInformation ad_region_loiret { get { return this["ad_region_loiret"]; } }
            public GameData.DataRow_AdInformation ad_region_lot { get { return this["ad_region_lot"]; } }
            public GameData.DataRow_AdInformation ad_region_lot_et_garonne { get { return this["ad_region_lot_et_garonne"]; } }
            public GameData.DataRow_AdInformation ad_region_lozere { get { return this["ad_region_lozere"]; } }
            /// <summary>
            /// ad_region_maine_et_loire and ad_region_maine, which is declared much later among the
            /// other-alphabet entries, are two different keys. Because lookup goes by the whole
            /// string, their distance apart in this file has no effect on either.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_maine_et_loire { get { return this["ad_region_maine_et_loire"]; } }
            public GameData.DataRow_AdInformation ad_region_manche { get { return this["ad_region_manche"]; } }
            public GameData.DataRow_AdInformation ad_region_marne { get { return this["ad_region_marne"]; } }
            public GameData.DataRow_AdInformation ad_region_haute_marne { get { return this["ad_region_haute_marne"]; } }
            public GameData.DataRow_AdInformation ad_region_mayenne { get { return this["ad_region_mayenne"]; } }
            public GameData.DataRow_AdInformation ad_region_meurthe_et_moselle { get { return this["ad_region_meurthe_et_moselle"]; } }
            public GameData.DataRow_AdInformation ad_region_meuse { get { return this["ad_region_meuse"]; } }
            public GameData.DataRow_AdInformation ad_region_morbihan { get { return this["ad_region_morbihan"]; } }
            public GameData.DataRow_AdInformation ad_region_moselle { get { return this["ad_region_moselle"]; } }
            public GameData.DataRow_AdInformation ad_region_nievre { get { return this["ad_region_nievre"]; } }
            public GameData.DataRow_AdInformation ad_region_nord { get { return this["ad_region_nord"]; } }
            public GameData.DataRow_AdInformation ad_region_oise { get { return this["ad_region_oise"]; } }
            public GameData.DataRow_AdInformation ad_region_orne { get { return this["ad_region_orne"]; } }
            public GameData.DataRow_AdInformation ad_region_pas_de_calais { get { return this["ad_region_pas_de_calais"]; } }
            public GameData.DataRow_AdInformation ad_region_puy_de_dome { get { return this["ad_region_puy_de_dome"]; } }
            public GameData.DataRow_AdInformation ad_region_pyrenees_atlantiques { get { return this["ad_region_pyrenees_atlantiques"]; } }
            /// <summary>
            /// hautes_pyrenees uses the plural hautes_, unlike the haute_ keys elsewhere. It sits
            /// between pyrenees_atlantiques and pyrenees_orientales, so a filter on the substring
            /// pyrenees_ catches all three, while a filter on haute_ does not match it.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_hautes_pyrenees { get { return this["ad_region_hautes_pyrenees"]; } }
            public GameData.DataRow_AdInformation ad_region_pyrenees_orientales { get { return this["ad_region_pyrenees_orientales"]; } }
            /// <summary>
            /// bas_rhin and haut_rhin are two sibling keys with different leading words. A filter
            /// on the substring _rhin matches both of them, but ad_region_rhone on the following
            /// line does not match it.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_bas_rhin { get { return this["ad_region_bas_rhin"]; } }
            public GameData.DataRow_AdInformation ad_region_haut_rhin { get { return this["ad_region_haut_rhin"]; } }
            public GameData.DataRow_AdInformation ad_region_rhone { get { return this["ad_region_rhone"]; } }
            public GameData.DataRow_AdInformation ad_region_haute_saone { get { return this["ad_region_haute_saone"]; } }
            public GameData.DataRow_AdInformation ad_region_saone_et_loire { get { return this["ad_region_saone_et_loire"]; } }
            public GameData.DataRow_AdInformation ad_region_sarthe { get { return this["ad_region_sarthe"]; } }
            public GameData.DataRow_AdInformation ad_region_savoie { get { return this["ad_region_savoie"]; } }
            public GameData.DataRow_AdInformation ad_region_haute_savoie { get { return this["ad_region_haute_savoie"]; } }
            public GameData.DataRow_AdInformation ad_region_seine_maritime { get { return this["ad_region_seine_maritime"]; } }
            public GameData.DataRow_AdInformation ad_region_seine_et_marne { get { return this["ad_region_seine_et_marne"]; } }
            public GameData.DataRow_AdInformation ad_region_deux_sevres { get { return this["ad_region_deux_sevres"]; } }
            public GameData.DataRow_AdInformation ad_region_somme { get { return this["ad_region_somme"]; } }
            public GameData.DataRow_AdInformation ad_region_tarn { get { return this["ad_region_tarn"]; } }
            public GameData.DataRow_AdInformation ad_region_tarn_et_garonne { get { return this["ad_region_tarn_et_garonne"]; } }
            public GameData.DataRow_AdInformation ad_region_var { get { return this["ad_region_var"]; } }
            public GameData.DataRow_AdInformation ad_region_vaucluse { get { return this["ad_region_vaucluse"]; } }
            public GameData.DataRow_AdInformation ad_region_vendee { get { return this["ad_region_vendee"]; } }
            public GameData.DataRow_AdInformation ad_region_vienne { get { return this["ad_region_vienne"]; } }
            public GameData.DataRow_AdInformation ad_region_haute_vienne { get { return this["ad_region_haute_vienne"]; } }
            public GameData.DataRow_AdInformation ad_region_vosges { get { return this["ad_region_vosges"]; } }
            public GameData.DataRow_AdInformation ad_region_yonne { get { return this["ad_region_yonne"]; } }
            /// <summary>
            /// From here the entries keep the same ad_region_ prefix. Any filter on that prefix
            /// therefore treats them and the preceding entries as one family, and the sheet tells
            /// rows apart only by the full key.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_alabama { get { return this["ad_region_alabama"]; } }
            public GameData.DataRow_AdInformation ad_region_alaska { get { return this["ad_region_alaska"]; } }
            public GameData.DataRow_AdInformation ad_region_arizona { get { return this["ad_region_arizona"]; } }
            public GameData.DataRow_AdInformation ad_region_arkansas { get { return this["ad_region_arkansas"]; } }
            public GameData.DataRow_AdInformation ad_region_connecticut { get { return this["ad_region_connecticut"]; } }
            /// <summary>
            /// Directional variants here put the direction last (dakota_south, dakota_north,
            /// carolina_south, carolina_north, virginia_west). A key built with the direction
            /// first, such as ad_region_south_dakota, is never passed by any getter in this class.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_dakota_south { get { return this["ad_region_dakota_south"]; } }
            public GameData.DataRow_AdInformation ad_region_dakota_north { get { return this["ad_region_dakota_north"]; } }
            public GameData.DataRow_AdInformation ad_region_delaware { get { return this["ad_region_delaware"]; } }
            public GameData.DataRow_AdInformation ad_region_district_of_columbia { get { return this["ad_region_district_of_columbia"]; } }
            public GameData.DataRow_AdInformation ad_region_florida { get { return this["ad_region_florida"]; } }
            public GameData.DataRow_AdInformation ad_region_georgia { get { return this["ad_region_georgia"]; } }
            public GameData.DataRow_AdInformation ad_region_hawaii { get { return this["ad_region_hawaii"]; } }
            public GameData.DataRow_AdInformation ad_region_idaho { get { return this["ad_region_idaho"]; } }
            public GameData.DataRow_AdInformation ad_region_illinois { get { return this["ad_region_illinois"]; } }
            public GameData.DataRow_AdInformation ad_region_indiana { get { return this["ad_region_indiana"]; } }
            public GameData.DataRow_AdInformation ad_region_iowa { get { return this["ad_region_iowa"]; } }
            /// <summary>
            /// These getters are not in strict alphabetical order (california follows iowa, and
            /// colorado follows kentucky). Since each getter passes only its own key, sorting or
            /// regrouping the declarations changes nothing at run time.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_california { get { return this["ad_region_california"]; } }
            public GameData.DataRow_AdInformation ad_region_kansas { get { return this["ad_region_kansas"]; } }
            public GameData.DataRow_AdInformation ad_region_carolina_south { get { return this["ad_region_carolina_south"]; } }
            public GameData.DataRow_AdInformation ad_region_carolina_north { get { return this["ad_region_carolina_north"]; } }
            public GameData.DataRow_AdInformation ad_region_kentucky { get { return this["ad_region_kentucky"]; } }
            public GameData.DataRow_AdInformation ad_region_colorado { get { return this["ad_region_colorado"]; } }
            public GameData.DataRow_AdInformation ad_region_louisiana { get { return this["ad_region_louisiana"]; } }
            public GameData.DataRow_AdInformation ad_region_maine { get { return this["ad_region_maine"]; } }
            public GameData.DataRow_AdInformation ad_region_maryland { get { return this["ad_region_maryland"]; } }
            public GameData.DataRow_AdInformation ad_region_massachusetts { get { return this["ad_region_massachusetts"]; } }
            public GameData.DataRow_AdInformation ad_region_michigan { get { return this["ad_region_michigan"]; } }
            public GameData.DataRow_AdInformation ad_region_minnesota { get { return this["ad_region_minnesota"]; } }
            /// <summary>
            /// The key is missisipi exactly as written. A caller composing a region key from a
            /// differently spelled name produces a string that no getter here uses, and the outcome
            /// then depends on how the base indexer treats unknown keys.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_missisipi { get { return this["ad_region_missisipi"]; } }
            public GameData.DataRow_AdInformation ad_region_missouri { get { return this["ad_region_missouri"]; } }
            public GameData.DataRow_AdInformation ad_region_montana { get { return this["ad_region_montana"]; } }
            public GameData.DataRow_AdInformation ad_region_nebraska { get { return this["ad_region_nebraska"]; } }
            public GameData.DataRow_AdInformation ad_region_nevada { get { return this["ad_region_nevada"]; } }
            public GameData.DataRow_AdInformation ad_region_new_hampshire { get { return this["ad_region_new_hampshire"]; } }
            public GameData.DataRow_AdInformation ad_region_new_jersey { get { return this["ad_region_new_jersey"]; } }
            public GameData.DataRow_AdInformation ad_region_new_york { get { return this["ad_region_new_york"]; } }
            public GameData.DataRow_AdInformation ad_region_new_mexico { get { return this["ad_region_new_mexico"]; } }
            public GameData.DataRow_AdInformation ad_region_ohio { get { return this["ad_region_ohio"]; } }
            public GameData.DataRow_AdInformation ad_region_oklahoma { get { return this["ad_region_oklahoma"]; } }
            public GameData.DataRow_AdInformation ad_region_oregon { get { return this["ad_region_oregon"]; } }
            public GameData.DataRow_AdInformation ad_region_pennsylvania { get { return this["ad_region_pennsylvania"]; } }
            public GameData.DataRow_AdInformation ad_region_rhode_island { get { return this["ad_region_rhode_island"]; } }
            public GameData.DataRow_AdInformation ad_region_texas { get { return this["ad_region_texas"]; } }
            public GameData.DataRow_AdInformation ad_region_tennessee { get { return this["ad_region_tennessee"]; } }
            public GameData.DataRow_AdInformation ad_region_utah { get { return this["ad_region_utah"]; } }
            public GameData.DataRow_AdInformation ad_region_vermont { get { return this["ad_region_vermont"]; } }
            /// <summary>
            /// ad_region_washington and ad_region_virginia on the next line are unrelated keys,
            /// even though virginia_west follows them. Only virginia and virginia_west form a
            /// prefix pair in this area.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_washington { get { return this["ad_region_washington"]; } }
            public GameData.DataRow_AdInformation ad_region_virginia { get { return this["ad_region_virginia"]; } }
            public GameData.DataRow_AdInformation ad_region_virginia_west { get { return this["ad_region_virginia_west"]; } }
            public GameData.DataRow_AdInformation ad_region_wisconsin { get { return this["ad_region_wisconsin"]; } }
            public GameData.DataRow_AdInformation ad_region_wyoming { get { return this["ad_region_wyoming"]; } }
            public GameData.DataRow_AdInformation ad_region_antwerp { get { return this["ad_region_antwerp"]; } }
            public GameData.DataRow_AdInformation ad_region_flemish_brabant { get { return this["ad_region_flemish_brabant"]; } }
            /// <summary>
            /// florida_east and florida_west sit among the entries around them, separated from
            /// ad_region_florida, which is declared earlier. All three are independent keys, and
            /// their placement in the file does not influence lookup.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_florida_east { get { return this["ad_region_florida_east"]; } }
            public GameData.DataRow_AdInformation ad_region_limburg { get { return this["ad_region_limburg"]; } }
            public GameData.DataRow_AdInformation ad_region_florida_west { get { return this["ad_region_florida_west"]; } }
            public GameData.DataRow_AdInformation ad_region_hainaut { get { return this["ad_region_hainaut"]; } }
            public GameData.DataRow_AdInformation ad_region_liege { get { return this["ad_region_liege"]; } }
            /// <summary>
            /// ad_region_luxembourg and ad_region_luxembourgia on the next line share the whole
            /// first word. They are still separate keys, so a prefix match on ad_region_luxembourg
            /// would return both rows.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_luxembourg { get { return this["ad_region_luxembourg"]; } }
            public GameData.DataRow_AdInformation ad_region_luxembourgia { get { return this["ad_region_luxembourgia"]; } }
            public GameData.DataRow_AdInformation ad_region_namur { get { return this["ad_region_namur"]; } }
            public GameData.DataRow_AdInformation ad_region_walloon_brabant { get { return this["ad_region_walloon_brabant"]; } }
            /// <summary>
            /// australia_south, australia_west and australia_south_new keep the direction or
            /// qualifier after the base word. ad_region_australia_south is a strict prefix of
            /// ad_region_australia_south_new, so only whole-key comparison keeps their rows apart.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_australia_south { get { return this["ad_region_australia_south"]; } }
            public GameData.DataRow_AdInformation ad_region_australia_west { get { return this["ad_region_australia_west"]; } }
            public GameData.DataRow_AdInformation ad_region_australia_south_new { get { return this["ad_region_australia_south_new"]; } }
            public GameData.DataRow_AdInformation ad_region_queensland { get { return this["ad_region_queensland"]; } }
            public GameData.DataRow_AdInformation ad_region_tasmania { get { return this["ad_region_tasmania"]; } }
            public GameData.DataRow_AdInformation ad_region_victoria { get { return this["ad_region_victoria"]; } }
            public GameData.DataRow_AdInformation ad_region_northern_territory { get { return this["ad_region_northern_territory"]; } }
            /// <summary>
            /// The _territory suffix is part of each of these keys. A caller that drops it, for
            /// instance asking for ad_region_northern, names a different string from the one these
            /// getters pass.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_federal_capital_territory { get { return this["ad_region_federal_capital_territory"]; } }
            public GameData.DataRow_AdInformation ad_region_jervis_bay_territory { get { return this["ad_region_jervis_bay_territory"]; } }
            public GameData.DataRow_AdInformation ad_region_papua_territory { get { return this["ad_region_papua_territory"]; } }
            public GameData.DataRow_AdInformation ad_region_norfolk_territory { get { return this["ad_region_norfolk_territory"]; } }
            /// <summary>
            /// These three keys continue the ad_region_ family directly. Nothing in this class
            /// separates them from the earlier region entries except their individual strings.
            /// </summary>
            public GameData.DataRow_AdInformation ad_region_preussen { get { return this["ad_region_preussen"]; } }
            public GameData.DataRow_AdInformation ad_region_oldenburg { get { return this["ad_region_oldenburg"]; } }
            public GameData.DataRow_AdInformation ad_region_alsace_lorraine { get { return this["ad_region_alsace_lorraine"]; } }
            /// <summary>
            /// Four ad_division_ keys follow, one for each nationality word. Then come per-unit
            /// keys that put the nationality first (ad_british_, ad_french_, ad_belgium_, ad_usa_),
            /// so the nationality sits in a different position in the two forms, and a filter must
            /// handle both shapes to collect every division-related key.
            /// </summary>
            public GameData.DataRow_AdInformation ad_division_british { get { return this["ad_division_british"]; } }
            public GameData.DataRow_AdInformation ad_division_french { get { return this["ad_division_french"]; } }
            public GameData.DataRow_AdInformation ad_division_belgium { get { return this["ad_division_belgium"]; } }
            public GameData.DataRow_AdInformation ad_division_usa { get { return this["ad_division_usa"]; } }
            /// <summary>
            /// Most keys in this british group end in _division, which makes a suffix filter on
            /// _division collect them together with the ad_division_ keys above.
            /// </summary>
            public GameData.DataRow_AdInformation ad_british_common_division { get { return this["ad_british_common_division"]; } }
            public GameData.DataRow_AdInformation ad_british_guards_division { get { return this["ad_british_guards_division"]; } }
            /// <summary>
            /// The number 63rd is part of the literal key and is passed like any other character. A
            /// lookup for this row needs the digits and the rd suffix exactly as written.
            /// </summary>
            public GameData.DataRow_AdInformation ad_british_63rd_royal_naval_division { get { return this["ad_british_63rd_royal_naval_division"]; } }
            /// <summary>
            /// The key is calvary exactly as written. It is distinct from the cavalry spelling used
            /// by ad_belgium_cavalry_division and ad_french_foot_cavalry_division, so a substring
            /// search for cavalry does not include this getter.
            /// </summary>
            public GameData.DataRow_AdInformation ad_british_calvary_division { get { return this["ad_british_calvary_division"]; } }
            public GameData.DataRow_AdInformation ad_british_mounted_division { get { return this["ad_british_mounted_division"]; } }
            public GameData.DataRow_AdInformation ad_british_scottish_division { get { return this["ad_british_scottish_division"]; } }
            public GameData.DataRow_AdInformation ad_british_irish_division { get { return this["ad_british_irish_division"]; } }
            public GameData.DataRow_AdInformation ad_british_northern_division { get { return this["ad_british_northern_division"]; } }
            public GameData.DataRow_AdInformation ad_british_eastern_division { get { return this["ad_british_eastern_division"]; } }
            public GameData.DataRow_AdInformation ad_british_western_division { get { return this["ad_british_western_division"]; } }
            public GameData.DataRow_AdInformation ad_british_light_division { get { return this["ad_british_light_division"]; } }
            public GameData.DataRow_AdInformation ad_british_welsh_division { get { return this["ad_british_welsh_division"]; } }
            public GameData.DataRow_AdInformation ad_british_east_lancashire_division { get { return this["ad_british_east_lancashire_division"]; } }
            public GameData.DataRow_AdInformation ad_british_wessex_division { get { return this["ad_british_wessex_division"]; } }
            public GameData.DataRow_AdInformation ad_british_home_counties_division { get { return this["ad_british_home_counties_division"]; } }
            public GameData.DataRow_AdInformation ad_british_north_midland_division { get { return this["ad_british_north_midland_division"]; } }
            public GameData.DataRow_AdInformation ad_british_london_division { get { return this["ad_british_london_division"]; } }
            public GameData.DataRow_AdInformation ad_british_south_midland_division { get { return this["ad_british_south_midland_division"]; } }
            public GameData.DataRow_AdInformation ad_british_west_riding_division { get { return this["ad_british_west_riding_division"]; } }
            public GameData.DataRow_AdInformation ad_british_northumbrian_division { get { return this["ad_british_northumbrian_division"]; } }
            public GameData.DataRow_AdInformation ad_british_highland_division { get { return this["ad_british_highland_division"]; } }
            public GameData.DataRow_AdInformation ad_british_lowland_division { get { return this["ad_british_lowland_division"]; } }
            public GameData.DataRow_AdInformation ad_british_east_anglian_division { get { return this["ad_british_east_anglian_division"]; } }
            public GameData.DataRow_AdInformation ad_british_west_lancashire_division { get { return this["ad_british_west_lancashire_division"]; } }
            /// <summary>
            /// This key and the one after it carry no _division suffix. Code that selects british
            /// unit keys by that suffix skips both, while a filter on the ad_british_ prefix
            /// includes them.
            /// </summary>
            public GameData.DataRow_AdInformation ad_british_royal_field_artillery { get { return this["ad_british_royal_field_artillery"]; } }
            public GameData.DataRow_AdInformation ad_british_corps_of_royal_engineers { get { return this["ad_british_corps_of_royal_engineers"]; } }
            public GameData.DataRow_AdInformation ad_french_common_division { get { return this["ad_french_common_division"]; } }
            public GameData.DataRow_AdInformation ad_french_territorial_division { get { return this["ad_french_territorial_division"]; } }
            public GameData.DataRow_AdInformation ad_french_cavalr_division { get { return this["ad_french_cavalr_division"]; } }
            public GameData.DataRow_AdInformation ad_french_foot_cavalry_division { get { return this["ad_french_foot_cavalry_division"]; } }
            /// <summary>
            /// The belgium unit keys keep the nationality word belgium, the same word used in
            /// ad_division_belgium. That makes belgium a common substring for filtering across both
            /// key shapes.
            /// </summary>
            public GameData.DataRow_AdInformation ad_belgium_infantry_division { get { return this["ad_belgium_infantry_division"]; } }
            public GameData.DataRow_AdInformation ad_belgium_cavalry_division { get { return this["ad_belgium_cavalry_division"]; } }
            /// <summary>
            /// This key and its property start with ud_ and not ad_, and the string passed matches
            /// the property name. Any search or filter that selects entries by the ad_ prefix
            /// therefore leaves this one out.
            /// </summary>
            public GameData.DataRow_AdInformation ud_usa_common_division { get { return this["ud_usa_common_division"]; } }
            public GameData.DataRow_AdInformation ad_usa_field_artillery_regiment { get { return this["ad_usa_field_artillery_regiment"]; } }
            public GameData.DataRow_AdInformation ad_usa_forestry_engineers { get { return this["ad_usa_forestry_engineers"]; } }
            public GameData.DataRow_AdInformation ad_usa_military { get { return this["ad_usa_military"]; } }
            /// <summary>
            /// This is the only key with the ad_trait_ prefix. It stands alone among the region,
            /// division and unit families and is looked up like every other row.
            /// </summary>
            public GameData.DataRow_AdInformation ad_trait_binge_drinker { get { return this["ad_trait_binge_drinker"]; } }
            public GameData.DataRow_AdInformation ad_medic_type_military { get { return this["ad_medic_type_military"]; } }
            public GameData.DataRow_AdInformation ad_medic_type_voluntary { get { return this["ad_medic_type_voluntary"]; } }
            public GameData.DataRow_AdInformation ad_nurse_type_military { get { return this["ad_nurse_type_military"]; } }
            public GameData.DataRow_AdInformation ad_nurse_type_voluntary { get { return this["ad_nurse_type_voluntary"]; } }
            /// <summary>
            /// The first fun fact key has no numeric suffix, and the numbered ones begin at 2.
            /// Their numbers are not consecutive (3, 4, then 7, 9, 11), so counting upward from 2
            /// reaches strings such as ad_fun_fact_5 that no getter here passes.
            /// </summary>
            public GameData.DataRow_AdInformation ad_fun_fact { get { return this["ad_fun_fact"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_2 { get { return this["ad_fun_fact_2"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_3 { get { return this["ad_fun_fact_3"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_4 { get { return this["ad_fun_fact_4"]; } }
            /// <summary>
            /// The next numbered key after 4 is 7, and after that 9. Picking a fun fact by a
            /// computed number through the indexer with a value like 5, 6 or 8 asks for a key that
            /// has no named accessor in this class.
            /// </summary>
            public GameData.DataRow_AdInformation ad_fun_fact_7 { get { return this["ad_fun_fact_7"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_9 { get { return this["ad_fun_fact_9"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_11 { get { return this["ad_fun_fact_11"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_12 { get { return this["ad_fun_fact_12"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_13 { get { return this["ad_fun_fact_13"]; } }
            /// <summary>
            /// After 15 the numbering jumps to 19 and 20. The run from 24 through 39 is then
            /// consecutive, which makes a range loop valid only inside that span, from 24 up to 39.
            /// </summary>
            public GameData.DataRow_AdInformation ad_fun_fact_15 { get { return this["ad_fun_fact_15"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_19 { get { return this["ad_fun_fact_19"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_20 { get { return this["ad_fun_fact_20"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_24 { get { return this["ad_fun_fact_24"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_25 { get { return this["ad_fun_fact_25"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_26 { get { return this["ad_fun_fact_26"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_27 { get { return this["ad_fun_fact_27"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_28 { get { return this["ad_fun_fact_28"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_29 { get { return this["ad_fun_fact_29"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_30 { get { return this["ad_fun_fact_30"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_31 { get { return this["ad_fun_fact_31"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_32 { get { return this["ad_fun_fact_32"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_33 { get { return this["ad_fun_fact_33"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_34 { get { return this["ad_fun_fact_34"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_35 { get { return this["ad_fun_fact_35"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_36 { get { return this["ad_fun_fact_36"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_37 { get { return this["ad_fun_fact_37"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_38 { get { return this["ad_fun_fact_38"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_39 { get { return this["ad_fun_fact_39"]; } }
            /// <summary>
            /// The number 40 is skipped, and the keys continue from 41 through 46. The largest fun
            /// fact number that has an accessor here is 46.
            /// </summary>
            public GameData.DataRow_AdInformation ad_fun_fact_41 { get { return this["ad_fun_fact_41"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_42 { get { return this["ad_fun_fact_42"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_43 { get { return this["ad_fun_fact_43"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_44 { get { return this["ad_fun_fact_44"]; } }
            public GameData.DataRow_AdInformation ad_fun_fact_45 { get { return this["ad_fun_fact_45"]; } }
            /// <summary>
            /// This is the last accessor. Like every getter above it, it performs a fresh indexer
            /// lookup on each read, so a caller that needs the same row many times can keep the
            /// returned value rather than reading the property again.
            /// </summary>
            public GameData.DataRow_AdInformation ad_fun_fact_46 { get { return this["ad_fun_fact_46"]; } }
        }
    }
}
