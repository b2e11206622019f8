/*
 * Gives callers named, read-only properties for rows of the advertisement-information sheet, so
 * code can write sheet.ad_origin_canada instead of passing a string key by hand. Every property is
 * an expression-bodied getter that passes one string literal to the class's string indexer and
 * returns the DataRow_AdInformation it yields, so this class keeps no state of its own. The keys
 * form families: marital status by sex, number of children per marital status, origin, numbered
 * rank sets in full and short forms, experience, region type, and regions. No call order is needed
 * among these properties, because each one only reads.
 */
namespace Base {
  public partial class GameData {
    public partial class DataSheet_AdInformation : DataSheetBase<DataRow_AdInformation>, IDataSheet {
      /// <summary>
      /// In every property of this class the string literal is identical to the property name, and
      /// renaming the property does not change the lookup. Editing the literal alone changes which
      /// row the property returns. A key that has no matching row in the loaded sheet gets whatever
      /// result the indexer produces for an unknown key.
      /// </summary>
      public DataRow_AdInformation ad_priest_male => this["ad_priest_male"];
      public DataRow_AdInformation ad_separation_male => this["ad_separation_male"];
      public DataRow_AdInformation ad_divorced_male => this["ad_divorced_male"];
      public DataRow_AdInformation ad_remarried_male => this["ad_remarried_male"];
      /// <summary>
      /// The female-side keys start here and do not follow the male-side set one for one. The male
      /// set has priest, separation, divorced and remarried. The female set adds ad_married_no,
      /// ad_married_yes and ad_married_widower, and then repeats priest, separation, divorced and
      /// remarried with the _female suffix.
      /// </summary>
      public DataRow_AdInformation ad_married_no_female => this["ad_married_no_female"];
      public DataRow_AdInformation ad_married_yes_female => this["ad_married_yes_female"];
      public DataRow_AdInformation ad_married_widower_female => this["ad_married_widower_female"];
      /// <summary>
      /// These four female keys use the same stems as the four male keys above, differing only in
      /// the suffix. A caller that picks between them at run time must choose the property or build
      /// the key by sex itself, since no helper here does that.
      /// </summary>
      public DataRow_AdInformation ad_priest_female => this["ad_priest_female"];
      public DataRow_AdInformation ad_separation_female => this["ad_separation_female"];
      public DataRow_AdInformation ad_divorced_female => this["ad_divorced_female"];
      public DataRow_AdInformation ad_remarried_female => this["ad_remarried_female"];
      /// <summary>
      /// The children keys encode a count and a marital status, and the highest count differs by
      /// status. Single runs 0 to 3, married 0 to 6, widower 0 to 4, divorced 0 to 3, separation 0
      /// to 2, and remarried 0 to 3. For example, no property exists for four children when single,
      /// or for three children when separated.
      /// </summary>
      public DataRow_AdInformation ad_children_0_single => this["ad_children_0_single"];
      public DataRow_AdInformation ad_children_1_single => this["ad_children_1_single"];
      public DataRow_AdInformation ad_children_2_single => this["ad_children_2_single"];
      public DataRow_AdInformation ad_children_3_single => this["ad_children_3_single"];
      /// <summary>
      /// The married children range, 0 to 6, is the widest in this sheet. It takes seven
      /// properties, against four for single.
      /// </summary>
      public DataRow_AdInformation ad_children_0_married => this["ad_children_0_married"];
      public DataRow_AdInformation ad_children_1_married => this["ad_children_1_married"];
      public DataRow_AdInformation ad_children_2_married => this["ad_children_2_married"];
      public DataRow_AdInformation ad_children_3_married => this["ad_children_3_married"];
      public DataRow_AdInformation ad_children_4_married => this["ad_children_4_married"];
      public DataRow_AdInformation ad_children_5_married => this["ad_children_5_married"];
      public DataRow_AdInformation ad_children_6_married => this["ad_children_6_married"];
      /// <summary>
      /// Widower children run 0 to 4, which is five properties and ends before the married range
      /// does.
      /// </summary>
      public DataRow_AdInformation ad_children_0_widower => this["ad_children_0_widower"];
      public DataRow_AdInformation ad_children_1_widower => this["ad_children_1_widower"];
      public DataRow_AdInformation ad_children_2_widower => this["ad_children_2_widower"];
      public DataRow_AdInformation ad_children_3_widower => this["ad_children_3_widower"];
      public DataRow_AdInformation ad_children_4_widower => this["ad_children_4_widower"];
      /// <summary>
      /// Divorced children run 0 to 3, which matches the single range in size.
      /// </summary>
      public DataRow_AdInformation ad_children_0_divorced => this["ad_children_0_divorced"];
      public DataRow_AdInformation ad_children_1_divorced => this["ad_children_1_divorced"];
      public DataRow_AdInformation ad_children_2_divorced => this["ad_children_2_divorced"];
      public DataRow_AdInformation ad_children_3_divorced => this["ad_children_3_divorced"];
      /// <summary>
      /// Separation has the shortest children range in the sheet, only 0 to 2. A caller that turns
      /// a larger count into a key this way would find no property for it.
      /// </summary>
      public DataRow_AdInformation ad_children_0_separation => this["ad_children_0_separation"];
      public DataRow_AdInformation ad_children_1_separation => this["ad_children_1_separation"];
      public DataRow_AdInformation ad_children_2_separation => this["ad_children_2_separation"];
      /// <summary>
      /// Remarried children run 0 to 3, which is four properties and closes the children family.
      /// </summary>
      public DataRow_AdInformation ad_children_0_remarried => this["ad_children_0_remarried"];
      public DataRow_AdInformation ad_children_1_remarried => this["ad_children_1_remarried"];
      public DataRow_AdInformation ad_children_2_remarried => this["ad_children_2_remarried"];
      public DataRow_AdInformation ad_children_3_remarried => this["ad_children_3_remarried"];
      /// <summary>
      /// ad_before_war stands alone and belongs to no numbered or suffixed family, so it has no
      /// variants.
      /// </summary>
      public DataRow_AdInformation ad_before_war => this["ad_before_war"];
      /// <summary>
      /// The origin keys begin here. Each one is a separate property with no shared numbering, so
      /// adding an origin means adding a property whose literal matches a row key in the data.
      /// </summary>
      public DataRow_AdInformation ad_origin_united_kingdom => this["ad_origin_united_kingdom"];
      public DataRow_AdInformation ad_origin_canada => this["ad_origin_canada"];
      public DataRow_AdInformation ad_origin_france => this["ad_origin_france"];
      public DataRow_AdInformation ad_origin_usa => this["ad_origin_usa"];
      /// <summary>
      /// Two origin keys share the ad_origin_belgium_ stem and differ only in their last word. Each
      /// one names a separate row.
      /// </summary>
      public DataRow_AdInformation ad_origin_belgium_flanders => this["ad_origin_belgium_flanders"];
      public DataRow_AdInformation ad_origin_belgium_wallonia => this["ad_origin_belgium_wallonia"];
      /// <summary>
      /// Australia has three origin keys: a plain key plus _inner and _outer variants. All three
      /// are separate properties and are not derived from one another.
      /// </summary>
      public DataRow_AdInformation ad_origin_australia => this["ad_origin_australia"];
      public DataRow_AdInformation ad_origin_australia_inner => this["ad_origin_australia_inner"];
      public DataRow_AdInformation ad_origin_australia_outer => this["ad_origin_australia_outer"];
      /// <summary>
      /// ad_origin_germany is the last origin key. It appears in no rank family below, and the only
      /// related key is ad_type_region_country_reich.
      /// </summary>
      public DataRow_AdInformation ad_origin_germany => this["ad_origin_germany"];
      /// <summary>
      /// The rank keys start here as four national families, british, france, belgian and usa. Each
      /// family is numbered 1 through 13, and each also has a _short copy with the same numbering,
      /// giving 104 rank properties in total. Because the number is part of the property name,
      /// picking a rank by an integer needs either a switch over these properties or direct use of
      /// the indexer with the built key.
      /// </summary>
      public DataRow_AdInformation ad_rank_british_1 => this["ad_rank_british_1"];
      public DataRow_AdInformation ad_rank_british_2 => this["ad_rank_british_2"];
      public DataRow_AdInformation ad_rank_british_3 => this["ad_rank_british_3"];
      public DataRow_AdInformation ad_rank_british_4 => this["ad_rank_british_4"];
      public DataRow_AdInformation ad_rank_british_5 => this["ad_rank_british_5"];
      public DataRow_AdInformation ad_rank_british_6 => this["ad_rank_british_6"];
      public DataRow_AdInformation ad_rank_british_7 => this["ad_rank_british_7"];
      public DataRow_AdInformation ad_rank_british_8 => this["ad_rank_british_8"];
      public DataRow_AdInformation ad_rank_british_9 => this["ad_rank_british_9"];
      public DataRow_AdInformation ad_rank_british_10 => this["ad_rank_british_10"];
      public DataRow_AdInformation ad_rank_british_11 => this["ad_rank_british_11"];
      public DataRow_AdInformation ad_rank_british_12 => this["ad_rank_british_12"];
      public DataRow_AdInformation ad_rank_british_13 => this["ad_rank_british_13"];
      /// <summary>
      /// The france family runs 1 through 13, like the british family above it.
      /// </summary>
      public DataRow_AdInformation ad_rank_france_1 => this["ad_rank_france_1"];
      public DataRow_AdInformation ad_rank_france_2 => this["ad_rank_france_2"];
      public DataRow_AdInformation ad_rank_france_3 => this["ad_rank_france_3"];
      public DataRow_AdInformation ad_rank_france_4 => this["ad_rank_france_4"];
      public DataRow_AdInformation ad_rank_france_5 => this["ad_rank_france_5"];
      public DataRow_AdInformation ad_rank_france_6 => this["ad_rank_france_6"];
      public DataRow_AdInformation ad_rank_france_7 => this["ad_rank_france_7"];
      public DataRow_AdInformation ad_rank_france_8 => this["ad_rank_france_8"];
      public DataRow_AdInformation ad_rank_france_9 => this["ad_rank_france_9"];
      public DataRow_AdInformation ad_rank_france_10 => this["ad_rank_france_10"];
      public DataRow_AdInformation ad_rank_france_11 => this["ad_rank_france_11"];
      public DataRow_AdInformation ad_rank_france_12 => this["ad_rank_france_12"];
      public DataRow_AdInformation ad_rank_france_13 => this["ad_rank_france_13"];
      /// <summary>
      /// The belgian family uses the stem "belgian", while the origin keys above use "belgium". Any
      /// key built from the origin name would therefore not match these rank keys.
      /// </summary>
      public DataRow_AdInformation ad_rank_belgian_1 => this["ad_rank_belgian_1"];
      public DataRow_AdInformation ad_rank_belgian_2 => this["ad_rank_belgian_2"];
      public DataRow_AdInformation ad_rank_belgian_3 => this["ad_rank_belgian_3"];
      public DataRow_AdInformation ad_rank_belgian_4 => this["ad_rank_belgian_4"];
      public DataRow_AdInformation ad_rank_belgian_5 => this["ad_rank_belgian_5"];
      public DataRow_AdInformation ad_rank_belgian_6 => this["ad_rank_belgian_6"];
      public DataRow_AdInformation ad_rank_belgian_7 => this["ad_rank_belgian_7"];
      public DataRow_AdInformation ad_rank_belgian_8 => this["ad_rank_belgian_8"];
      public DataRow_AdInformation ad_rank_belgian_9 => this["ad_rank_belgian_9"];
      public DataRow_AdInformation ad_rank_belgian_10 => this["ad_rank_belgian_10"];
      public DataRow_AdInformation ad_rank_belgian_11 => this["ad_rank_belgian_11"];
      public DataRow_AdInformation ad_rank_belgian_12 => this["ad_rank_belgian_12"];
      public DataRow_AdInformation ad_rank_belgian_13 => this["ad_rank_belgian_13"];
      /// <summary>
      /// The usa family closes the full-length rank sets. ad_rank_usa_13 is its highest number, and
      /// no property exists for 0.
      /// </summary>
      public DataRow_AdInformation ad_rank_usa_1 => this["ad_rank_usa_1"];
      public DataRow_AdInformation ad_rank_usa_2 => this["ad_rank_usa_2"];
      public DataRow_AdInformation ad_rank_usa_3 => this["ad_rank_usa_3"];
      public DataRow_AdInformation ad_rank_usa_4 => this["ad_rank_usa_4"];
      public DataRow_AdInformation ad_rank_usa_5 => this["ad_rank_usa_5"];
      public DataRow_AdInformation ad_rank_usa_6 => this["ad_rank_usa_6"];
      public DataRow_AdInformation ad_rank_usa_7 => this["ad_rank_usa_7"];
      public DataRow_AdInformation ad_rank_usa_8 => this["ad_rank_usa_8"];
      public DataRow_AdInformation ad_rank_usa_9 => this["ad_rank_usa_9"];
      public DataRow_AdInformation ad_rank_usa_10 => this["ad_rank_usa_10"];
      public DataRow_AdInformation ad_rank_usa_11 => this["ad_rank_usa_11"];
      public DataRow_AdInformation ad_rank_usa_12 => this["ad_rank_usa_12"];
      public DataRow_AdInformation ad_rank_usa_13 => this["ad_rank_usa_13"];
      /// <summary>
      /// The _short rank families begin here and repeat the full families in the same order,
      /// british, france, belgian and usa, each again numbered 1 through 13. For example,
      /// ad_rank_british_short_4 pairs with ad_rank_british_4 only by naming. Nothing in this class
      /// links the two rows.
      /// </summary>
      public DataRow_AdInformation ad_rank_british_short_1 => this["ad_rank_british_short_1"];
      public DataRow_AdInformation ad_rank_british_short_2 => this["ad_rank_british_short_2"];
      public DataRow_AdInformation ad_rank_british_short_3 => this["ad_rank_british_short_3"];
      public DataRow_AdInformation ad_rank_british_short_4 => this["ad_rank_british_short_4"];
      public DataRow_AdInformation ad_rank_british_short_5 => this["ad_rank_british_short_5"];
      public DataRow_AdInformation ad_rank_british_short_6 => this["ad_rank_british_short_6"];
      public DataRow_AdInformation ad_rank_british_short_7 => this["ad_rank_british_short_7"];
      public DataRow_AdInformation ad_rank_british_short_8 => this["ad_rank_british_short_8"];
      public DataRow_AdInformation ad_rank_british_short_9 => this["ad_rank_british_short_9"];
      public DataRow_AdInformation ad_rank_british_short_10 => this["ad_rank_british_short_10"];
      public DataRow_AdInformation ad_rank_british_short_11 => this["ad_rank_british_short_11"];
      public DataRow_AdInformation ad_rank_british_short_12 => this["ad_rank_british_short_12"];
      public DataRow_AdInformation ad_rank_british_short_13 => this["ad_rank_british_short_13"];
      /// <summary>
      /// The france short family runs 1 through 13, matching ad_rank_france_1 to ad_rank_france_13.
      /// </summary>
      public DataRow_AdInformation ad_rank_france_short_1 => this["ad_rank_france_short_1"];
      public DataRow_AdInformation ad_rank_france_short_2 => this["ad_rank_france_short_2"];
      public DataRow_AdInformation ad_rank_france_short_3 => this["ad_rank_france_short_3"];
      public DataRow_AdInformation ad_rank_france_short_4 => this["ad_rank_france_short_4"];
      public DataRow_AdInformation ad_rank_france_short_5 => this["ad_rank_france_short_5"];
      public DataRow_AdInformation ad_rank_france_short_6 => this["ad_rank_france_short_6"];
      public DataRow_AdInformation ad_rank_france_short_7 => this["ad_rank_france_short_7"];
      public DataRow_AdInformation ad_rank_france_short_8 => this["ad_rank_france_short_8"];
      public DataRow_AdInformation ad_rank_france_short_9 => this["ad_rank_france_short_9"];
      public DataRow_AdInformation ad_rank_france_short_10 => this["ad_rank_france_short_10"];
      public DataRow_AdInformation ad_rank_france_short_11 => this["ad_rank_france_short_11"];
      public DataRow_AdInformation ad_rank_france_short_12 => this["ad_rank_france_short_12"];
      public DataRow_AdInformation ad_rank_france_short_13 => this["ad_rank_france_short_13"];
      /// <summary>
      /// The belgian short family keeps the "belgian" stem used by its full-length family.
      /// </summary>
      public DataRow_AdInformation ad_rank_belgian_short_1 => this["ad_rank_belgian_short_1"];
      public DataRow_AdInformation ad_rank_belgian_short_2 => this["ad_rank_belgian_short_2"];
      public DataRow_AdInformation ad_rank_belgian_short_3 => this["ad_rank_belgian_short_3"];
      public DataRow_AdInformation ad_rank_belgian_short_4 => this["ad_rank_belgian_short_4"];
      public DataRow_AdInformation ad_rank_belgian_short_5 => this["ad_rank_belgian_short_5"];
      public DataRow_AdInformation ad_rank_belgian_short_6 => this["ad_rank_belgian_short_6"];
      public DataRow_AdInformation ad_rank_belgian_short_7 => this["ad_rank_belgian_short_7"];
      public DataRow_AdInformation ad_rank_belgian_short_8 => this["ad_rank_belgian_short_8"];
      public DataRow_AdInformation ad_rank_belgian_short_9 => this["ad_rank_belgian_short_9"];
      public DataRow_AdInformation ad_rank_belgian_short_10 => this["ad_rank_belgian_short_10"];
      public DataRow_AdInformation ad_rank_belgian_short_11 => this["ad_rank_belgian_short_11"];
      public DataRow_AdInformation ad_rank_belgian_short_12 => this["ad_rank_belgian_short_12"];
      public DataRow_AdInformation ad_rank_belgian_short_13 => this["ad_rank_belgian_short_13"];
      /// <summary>
      /// The usa short family ends the rank keys. A 14th rank in any family would need one new full
      /// property and one new short property.
      /// </summary>
      public DataRow_AdInformation ad_rank_usa_short_1 => this["ad_rank_usa_short_1"];
      public DataRow_AdInformation ad_rank_usa_short_2 => this["ad_rank_usa_short_2"];
      public DataRow_AdInformation ad_rank_usa_short_3 => this["ad_rank_usa_short_3"];
      public DataRow_AdInformation ad_rank_usa_short_4 => this["ad_rank_usa_short_4"];
      public DataRow_AdInformation ad_rank_usa_short_5 => this["ad_rank_usa_short_5"];
      public DataRow_AdInformation ad_rank_usa_short_6 => this["ad_rank_usa_short_6"];
      public DataRow_AdInformation ad_rank_usa_short_7 => this["ad_rank_usa_short_7"];
      public DataRow_AdInformation ad_rank_usa_short_8 => this["ad_rank_usa_short_8"];
      public DataRow_AdInformation ad_rank_usa_short_9 => this["ad_rank_usa_short_9"];
      public DataRow_AdInformation ad_rank_usa_short_10 => this["ad_rank_usa_short_10"];
      public DataRow_AdInformation ad_rank_usa_short_11 => this["ad_rank_usa_short_11"];
      public DataRow_AdInformation ad_rank_usa_short_12 => this["ad_rank_usa_short_12"];
      public DataRow_AdInformation ad_rank_usa_short_13 => this["ad_rank_usa_short_13"];
      /// <summary>
      /// The experience keys begin here, one property per kind, using the ad_experience_ prefix.
      /// </summary>
      public DataRow_AdInformation ad_experience_infantry_soldier => this["ad_experience_infantry_soldier"];
      public DataRow_AdInformation ad_experience_artilleryman => this["ad_experience_artilleryman"];
      public DataRow_AdInformation ad_experience_pilot => this["ad_experience_pilot"];
      /// <summary>
      /// This key is the bare string "pilot" with no ad_ prefix, and it sits beside
      /// ad_experience_pilot. The two are separate lookups, and each needs its own row under
      /// exactly its own literal.
      /// </summary>
      public DataRow_AdInformation pilot => this["pilot"];
      public DataRow_AdInformation ad_experience_sapper => this["ad_experience_sapper"];
      public DataRow_AdInformation ad_experience_scout => this["ad_experience_scout"];
      public DataRow_AdInformation ad_experience_runner => this["ad_experience_runner"];
      public DataRow_AdInformation ad_experience_communicator => this["ad_experience_communicator"];
      public DataRow_AdInformation ad_experience_driver => this["ad_experience_driver"];
      public DataRow_AdInformation ad_experience_tanker => this["ad_experience_tanker"];
      public DataRow_AdInformation ad_experience_mechanic => this["ad_experience_mechanic"];
      public DataRow_AdInformation ad_experience_flamethrower => this["ad_experience_flamethrower"];
      /// <summary>
      /// Region-type keys start here: county, province, department, state and country_reich.
      /// Nothing in this class ties a region property to a region-type property, so a caller that
      /// shows a region with its type must pair them itself.
      /// </summary>
      public DataRow_AdInformation ad_type_region_county => this["ad_type_region_county"];
      public DataRow_AdInformation ad_type_region_province => this["ad_type_region_province"];
      public DataRow_AdInformation ad_type_region_department => this["ad_type_region_department"];
      public DataRow_AdInformation ad_type_region_state => this["ad_type_region_state"];
      /// <summary>
      /// This is the last region-type key.
      /// </summary>
      public DataRow_AdInformation ad_type_region_country_reich => this["ad_type_region_country_reich"];
      /// <summary>
      /// The region keys start here. Each literal is a separate row key with no hierarchy in code,
      /// so sub-regions such as the Lincolnshire variants are not grouped under a parent property.
      /// </summary>
      public DataRow_AdInformation ad_region_bedfordshire => this["ad_region_bedfordshire"];
      public DataRow_AdInformation ad_region_berkshire => this["ad_region_berkshire"];
      public DataRow_AdInformation ad_region_buckinghamshire => this["ad_region_buckinghamshire"];
      public DataRow_AdInformation ad_region_cambridgeshire => this["ad_region_cambridgeshire"];
      public DataRow_AdInformation ad_region_cheshire => this["ad_region_cheshire"];
      public DataRow_AdInformation ad_region_cornwall => this["ad_region_cornwall"];
      public DataRow_AdInformation ad_region_county_of_london => this["ad_region_county_of_london"];
      public DataRow_AdInformation ad_region_cumberland => this["ad_region_cumberland"];
      public DataRow_AdInformation ad_region_derbyshire => this["ad_region_derbyshire"];
      public DataRow_AdInformation ad_region_devon => this["ad_region_devon"];
      public DataRow_AdInformation ad_region_dorset => this["ad_region_dorset"];
      public DataRow_AdInformation ad_region_durham => this["ad_region_durham"];
      public DataRow_AdInformation ad_region_east_riding_of_yorkshire => this["ad_region_east_riding_of_yorkshire"];
      public DataRow_AdInformation ad_region_east_suffolk => this["ad_region_east_suffolk"];
      public DataRow_AdInformation ad_region_east_sussex => this["ad_region_east_sussex"];
      public DataRow_AdInformation ad_region_essex => this["ad_region_essex"];
      public DataRow_AdInformation ad_region_gloucestershire => this["ad_region_gloucestershire"];
      public DataRow_AdInformation ad_region_hampshire => this["ad_region_hampshire"];
      public DataRow_AdInformation ad_region_herefordshire => this["ad_region_herefordshire"];
      public DataRow_AdInformation ad_region_hertfordshire => this["ad_region_hertfordshire"];
      public DataRow_AdInformation ad_region_huntingdonshire => this["ad_region_huntingdonshire"];
      public DataRow_AdInformation ad_region_isle_of_ely => this["ad_region_isle_of_ely"];
      public DataRow_AdInformation ad_region_isle_of_wight => this["ad_region_isle_of_wight"];
      public DataRow_AdInformation ad_region_kent => this["ad_region_kent"];
      public DataRow_AdInformation ad_region_lancashire => this["ad_region_lancashire"];
      public DataRow_AdInformation ad_region_leicestershire => this["ad_region_leicestershire"];
      public DataRow_AdInformation ad_region_lincolnshire => this["ad_region_lincolnshire"];
      /// <summary>
      /// Lincolnshire has a plain key plus holland, kesteven and lindsey variants. All four are
      /// independent lookups.
      /// </summary>
      public DataRow_AdInformation ad_region_lincolnshire_holland => this["ad_region_lincolnshire_holland"];
      public DataRow_AdInformation ad_region_lincolnshire_kesteven => this["ad_region_lincolnshire_kesteven"];
      public DataRow_AdInformation ad_region_lincolnshire_lindsey => this["ad_region_lincolnshire_lindsey"];
      public DataRow_AdInformation ad_region_middlesex => this["ad_region_middlesex"];
      public DataRow_AdInformation ad_region_norfolk => this["ad_region_norfolk"];
      public DataRow_AdInformation ad_region_north_riding_of_yorkshire => this["ad_region_north_riding_of_yorkshire"];
      public DataRow_AdInformation ad_region_northamptonshire => this["ad_region_northamptonshire"];
      public DataRow_AdInformation ad_region_northumberland => this["ad_region_northumberland"];
      public DataRow_AdInformation ad_region_nottinghamshire => this["ad_region_nottinghamshire"];
      public DataRow_AdInformation ad_region_oxfordshire => this["ad_region_oxfordshire"];
      public DataRow_AdInformation ad_region_soke_of_peterborough => this["ad_region_soke_of_peterborough"];
      public DataRow_AdInformation ad_region_rutland => this["ad_region_rutland"];
      public DataRow_AdInformation ad_region_shropshire => this["ad_region_shropshire"];
      public DataRow_AdInformation ad_region_somerset => this["ad_region_somerset"];
      public DataRow_AdInformation ad_region_staffordshire => this["ad_region_staffordshire"];
      public DataRow_AdInformation ad_region_surrey => this["ad_region_surrey"];
      public DataRow_AdInformation ad_region_warwickshire => this["ad_region_warwickshire"];
      public DataRow_AdInformation ad_region_west_riding_of_yorkshire => this["ad_region_west_riding_of_yorkshire"];
      public DataRow_AdInformation ad_region_west_suffolk => this["ad_region_west_suffolk"];
      public DataRow_AdInformation ad_region_west_sussex => this["ad_region_west_sussex"];
      public DataRow_AdInformation ad_region_westmorland => this["ad_region_westmorland"];
      public DataRow_AdInformation ad_region_wiltshire => this["ad_region_wiltshire"];
      public DataRow_AdInformation ad_region_worcestershire => this["ad_region_worcestershire"];
      /// <summary>
      /// ad_region_yorkshire exists alongside the east, north and west riding keys above. It is a
      /// separate lookup, and the riding rows are not derived from it.
      /// </summary>
      public DataRow_AdInformation ad_region_yorkshire => this["ad_region_yorkshire"];
      /// <summary>
      /// The region keys that follow use different names from the list above. Like those, each
      /// stands alone and is matched only by its literal.
      /// </summary>
      public DataRow_AdInformation ad_region_alberta => this["ad_region_alberta"];
      public DataRow_AdInformation ad_region_british_columbia => this["ad_region_british_columbia"];
      public DataRow_AdInformation ad_region_manitoba => this["ad_region_manitoba"];
      public DataRow_AdInformation ad_region_new_brunswick => this["ad_region_new_brunswick"];
      public DataRow_AdInformation ad_region_northwest_territories => this["ad_region_northwest_territories"];
      public DataRow_AdInformation ad_region_nova_scotia => this["ad_region_nova_scotia"];
      public DataRow_AdInformation ad_region_ontario => this["ad_region_ontario"];
      public DataRow_AdInformation ad_region_prince_edward_island => this["ad_region_prince_edward_island"];
      public DataRow_AdInformation ad_region_quebec => this["ad_region_quebec"];
      public DataRow_AdInformation ad_region_saskatchewan => this["ad_region_saskatchewan"];
      /// <summary>
      /// This key is spelled "jukon" both in the property name and in the literal. The spelling
      /// must match the sheet's row key exactly for the lookup to find a row.
      /// </summary>
      public DataRow_AdInformation ad_region_jukon => this["ad_region_jukon"];
      /// <summary>
      /// ad_region_ain is the last property in the sheet. Any new row key needs its own property
      /// added here, with a literal that matches the row.
      /// </summary>
      public DataRow_AdInformation ad_region_ain => this["ad_region_ain"];
    }
  }
}
