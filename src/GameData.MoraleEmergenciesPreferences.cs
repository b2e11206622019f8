using System;
using UnityEngine;

namespace Base
{
    /// <summary>Container for all game scriptable data, parsing from CSV acquirement as DataSheets and DataRows.</summary>
    public partial class GameData : Singleton<GameData>
    {

        public partial class DataSheet_Morale : DataSheetBase<DataRow_Morale>, IDataSheet
        {
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'doctor_op_time'.</summary>
            public DataRow_Morale doctor_op_time => this["doctor_op_time"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'doctor_simp'.</summary>
            public DataRow_Morale doctor_simp => this["doctor_simp"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'doctor_comp'.</summary>
            public DataRow_Morale doctor_comp => this["doctor_comp"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'nurse'.</summary>
            public DataRow_Morale nurse => this["nurse"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'medic'.</summary>
            public DataRow_Morale medic => this["medic"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'engineers_building'.</summary>
            public DataRow_Morale engineers_building => this["engineers_building"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'engineers_producing'.</summary>
            public DataRow_Morale engineers_producing => this["engineers_producing"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'rehab'.</summary>
            public DataRow_Morale rehab => this["rehab"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Morale, with key 'civilians_food'.</summary>
            public DataRow_Morale civilians_food => this["civilians_food"];

        }

        /// <summary>
        /// Row type for the morale sheet. Every column can be read as raw text, int, float or split
        /// CSV cell through the GetInt, GetFloat and GetCell helpers.
        /// </summary>
        public class DataRow_Morale : DataRow
        {
            /// <summary>
            /// Creates a row with no headers or cells, for use where no CSV line is parsed.
            /// </summary>
            public DataRow_Morale() { }
            /// <summary>
            /// Parses one CSV line against the sheet headers. The fixed true argument is the same
            /// one every row type in this file passes to the base.
            /// </summary>
            public DataRow_Morale(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true)
            { }
            /// <summary>String value of the variable 'id' within the DataSheet_Morale.</summary>
            public string id => this["id"];
            /// <summary>Integer value of the variable 'id' within the DataSheet_Morale.</summary>
            public int id_int => this.GetInt("id");
            /// <summary>Float value of the variable 'id' within the DataSheet_Morale.</summary>
            public float id_float => this.GetFloat("id");
            /// <summary>CSV cell value of the variable 'id' within the DataSheet_Morale.</summary>
            public string[] id_cell => this.GetCell("id");

            /// <summary>String value of the variable 'depressingly_low' within the DataSheet_Morale.</summary>
            public string depressingly_low => this["depressingly_low"];
            /// <summary>Integer value of the variable 'depressingly_low' within the DataSheet_Morale.</summary>
            public int depressingly_low_int => this.GetInt("depressingly_low");
            /// <summary>Float value of the variable 'depressingly_low' within the DataSheet_Morale.</summary>
            public float depressingly_low_float => this.GetFloat("depressingly_low");
            /// <summary>CSV cell value of the variable 'depressingly_low' within the DataSheet_Morale.</summary>
            public string[] depressingly_low_cell => this.GetCell("depressingly_low");

            /// <summary>String value of the variable 'low' within the DataSheet_Morale.</summary>
            public string low => this["low"];
            /// <summary>Integer value of the variable 'low' within the DataSheet_Morale.</summary>
            public int low_int => this.GetInt("low");
            /// <summary>Float value of the variable 'low' within the DataSheet_Morale.</summary>
            public float low_float => this.GetFloat("low");
            /// <summary>CSV cell value of the variable 'low' within the DataSheet_Morale.</summary>
            public string[] low_cell => this.GetCell("low");

            /// <summary>String value of the variable 'average' within the DataSheet_Morale.</summary>
            public string average => this["average"];
            /// <summary>Integer value of the variable 'average' within the DataSheet_Morale.</summary>
            public int average_int => this.GetInt("average");
            /// <summary>Float value of the variable 'average' within the DataSheet_Morale.</summary>
            public float average_float => this.GetFloat("average");
            /// <summary>CSV cell value of the variable 'average' within the DataSheet_Morale.</summary>
            public string[] average_cell => this.GetCell("average");

            /// <summary>String value of the variable 'high' within the DataSheet_Morale.</summary>
            public string high => this["high"];
            /// <summary>Integer value of the variable 'high' within the DataSheet_Morale.</summary>
            public int high_int => this.GetInt("high");
            /// <summary>Float value of the variable 'high' within the DataSheet_Morale.</summary>
            public float high_float => this.GetFloat("high");
            /// <summary>CSV cell value of the variable 'high' within the DataSheet_Morale.</summary>
            public string[] high_cell => this.GetCell("high");

            /// <summary>String value of the variable 'exceptionally_high' within the DataSheet_Morale.</summary>
            public string exceptionally_high => this["exceptionally_high"];
            /// <summary>Integer value of the variable 'exceptionally_high' within the DataSheet_Morale.</summary>
            public int exceptionally_high_int => this.GetInt("exceptionally_high");
            /// <summary>Float value of the variable 'exceptionally_high' within the DataSheet_Morale.</summary>
            public float exceptionally_high_float => this.GetFloat("exceptionally_high");
            /// <summary>CSV cell value of the variable 'exceptionally_high' within the DataSheet_Morale.</summary>
            public string[] exceptionally_high_cell => this.GetCell("exceptionally_high");

        }

        /// <summary>
        /// Sheet of emergency events, one row per event key; each row carries a type, weight,
        /// prerequisite, description, image and up to four choices. Every named accessor below runs
        /// the indexer again on each read and caches nothing, so a renamed or removed key in the
        /// CSV only shows up when that accessor is read.
        /// </summary>
        public class DataSheet_Emergencies : DataSheetBase<DataRow_Emergencies>, IDataSheet
        {
            /// <summary>
            /// Builds an empty sheet without reading any file; rows exist only once something fills
            /// the sheet.
            /// </summary>
            public DataSheet_Emergencies() { }
            /// <summary>
            /// Loads the sheet from the CSV at filePath. forceCommas is handed on unchanged to the
            /// base and to every row built by CreateRow.
            /// </summary>
            public DataSheet_Emergencies(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
            /// <summary>
            /// Row factory for this sheet, so each parsed line becomes a DataRow_Emergencies rather
            /// than a plain DataRow. The affix argument is accepted but never used here.
            /// </summary>
            protected override DataRow_Emergencies CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                // Passes forceCommas through so that every row parses its cells the same way the
                // sheet was opened.
                return new DataRow_Emergencies(headers, cellsRaw, forceCommas);
            }

            /// <summary>
            /// Explicit IDataSheet indexer that forwards to the typed indexer. Code holding the
            /// sheet only as IDataSheet gets the same row object, seen as its DataRow base type.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];

            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_deep_trauma'.</summary>
            public DataRow_Emergencies os_event_deep_trauma => this["os_event_deep_trauma"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_mental_episode'.</summary>
            public DataRow_Emergencies os_event_mental_episode => this["os_event_mental_episode"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_loss_of_vision'.</summary>
            public DataRow_Emergencies os_event_loss_of_vision => this["os_event_loss_of_vision"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_patient_in_pain'.</summary>
            public DataRow_Emergencies os_event_patient_in_pain => this["os_event_patient_in_pain"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_chemical_contamination'.</summary>
            public DataRow_Emergencies os_event_chemical_contamination => this["os_event_chemical_contamination"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_entry_wound'.</summary>
            public DataRow_Emergencies os_event_entry_wound => this["os_event_entry_wound"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_shrapnelns'.</summary>
            public DataRow_Emergencies os_event_shrapnelns => this["os_event_shrapnelns"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_symptomps_of_infection'.</summary>
            public DataRow_Emergencies os_event_symptomps_of_infection => this["os_event_symptomps_of_infection"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_complicated_operation'.</summary>
            public DataRow_Emergencies os_event_complicated_operation => this["os_event_complicated_operation"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_severe_haemorrhage'.</summary>
            public DataRow_Emergencies os_event_severe_haemorrhage => this["os_event_severe_haemorrhage"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_broken_bone'.</summary>
            public DataRow_Emergencies os_event_broken_bone => this["os_event_broken_bone"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_fractured_bone'.</summary>
            public DataRow_Emergencies os_event_fractured_bone => this["os_event_fractured_bone"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_agony'.</summary>
            public DataRow_Emergencies oc_event_agony => this["oc_event_agony"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_psychosis'.</summary>
            public DataRow_Emergencies oc_event_psychosis => this["oc_event_psychosis"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_immune_system_instability'.</summary>
            public DataRow_Emergencies os_event_immune_system_instability => this["os_event_immune_system_instability"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_wrong_diagnosis'.</summary>
            public DataRow_Emergencies os_event_wrong_diagnosis => this["os_event_wrong_diagnosis"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_lice'.</summary>
            public DataRow_Emergencies os_event_lice => this["os_event_lice"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_damaged_nervous_system'.</summary>
            public DataRow_Emergencies os_event_damaged_nervous_system => this["os_event_damaged_nervous_system"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_cardiac_arrest'.</summary>
            public DataRow_Emergencies os_event_cardiac_arrest => this["os_event_cardiac_arrest"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_work_sterility'.</summary>
            public DataRow_Emergencies os_event_work_sterility => this["os_event_work_sterility"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_allergic_reaction'.</summary>
            public DataRow_Emergencies os_event_allergic_reaction => this["os_event_allergic_reaction"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_tetanus_infection'.</summary>
            public DataRow_Emergencies os_event_tetanus_infection => this["os_event_tetanus_infection"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_shards_in_the_liver'.</summary>
            public DataRow_Emergencies os_event_shards_in_the_liver => this["os_event_shards_in_the_liver"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_shattered_hip'.</summary>
            public DataRow_Emergencies os_event_shattered_hip => this["os_event_shattered_hip"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_internal_bleeding'.</summary>
            public DataRow_Emergencies os_event_internal_bleeding => this["os_event_internal_bleeding"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_skull_injury'.</summary>
            public DataRow_Emergencies os_event_skull_injury => this["os_event_skull_injury"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_bayonet_stuck_in_arm'.</summary>
            public DataRow_Emergencies os_event_bayonet_stuck_in_arm => this["os_event_bayonet_stuck_in_arm"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_punctured_lung'.</summary>
            public DataRow_Emergencies os_event_punctured_lung => this["os_event_punctured_lung"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_torn_femoral_artery'.</summary>
            public DataRow_Emergencies os_event_torn_femoral_artery => this["os_event_torn_femoral_artery"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_shattered_ribs'.</summary>
            public DataRow_Emergencies os_event_shattered_ribs => this["os_event_shattered_ribs"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_advanced_influenza'.</summary>
            public DataRow_Emergencies os_event_advanced_influenza => this["os_event_advanced_influenza"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_typhoid'.</summary>
            public DataRow_Emergencies os_event_typhoid => this["os_event_typhoid"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_trench_foot'.</summary>
            public DataRow_Emergencies os_event_trench_foot => this["os_event_trench_foot"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_trench_fever'.</summary>
            public DataRow_Emergencies os_event_trench_fever => this["os_event_trench_fever"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_rat_bite'.</summary>
            public DataRow_Emergencies os_event_rat_bite => this["os_event_rat_bite"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_pneumonia'.</summary>
            public DataRow_Emergencies os_event_pneumonia => this["os_event_pneumonia"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_unknown_bacteria'.</summary>
            public DataRow_Emergencies os_event_unknown_bacteria => this["os_event_unknown_bacteria"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_pyrexia_of_unknown_origin'.</summary>
            public DataRow_Emergencies os_event_pyrexia_of_unknown_origin => this["os_event_pyrexia_of_unknown_origin"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_advanced_rheumatism'.</summary>
            public DataRow_Emergencies os_event_advanced_rheumatism => this["os_event_advanced_rheumatism"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_urinary_tract_infection'.</summary>
            public DataRow_Emergencies os_event_urinary_tract_infection => this["os_event_urinary_tract_infection"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_gonorrhoea_infection'.</summary>
            public DataRow_Emergencies os_event_gonorrhoea_infection => this["os_event_gonorrhoea_infection"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_capillariid_parasites'.</summary>
            public DataRow_Emergencies os_event_capillariid_parasites => this["os_event_capillariid_parasites"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_severe_tuberculosis'.</summary>
            public DataRow_Emergencies os_event_severe_tuberculosis => this["os_event_severe_tuberculosis"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_molten_mask'.</summary>
            public DataRow_Emergencies os_event_molten_mask => this["os_event_molten_mask"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_forever_with_trench'.</summary>
            public DataRow_Emergencies os_event_forever_with_trench => this["os_event_forever_with_trench"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_shards_hell'.</summary>
            public DataRow_Emergencies os_event_shards_hell => this["os_event_shards_hell"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_shell_shock'.</summary>
            public DataRow_Emergencies os_event_shell_shock => this["os_event_shell_shock"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_memory_loss'.</summary>
            public DataRow_Emergencies os_event_memory_loss => this["os_event_memory_loss"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_uncontrollable_trembling'.</summary>
            public DataRow_Emergencies os_event_uncontrollable_trembling => this["os_event_uncontrollable_trembling"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_advanced_PTSD'.</summary>
            public DataRow_Emergencies os_event_advanced_PTSD => this["os_event_advanced_PTSD"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_daydream'.</summary>
            public DataRow_Emergencies os_event_daydream => this["os_event_daydream"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_traumatic_encephalopathy'.</summary>
            public DataRow_Emergencies os_event_traumatic_encephalopathy => this["os_event_traumatic_encephalopathy"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_war_neurosis'.</summary>
            public DataRow_Emergencies os_event_war_neurosis => this["os_event_war_neurosis"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_paralyses'.</summary>
            public DataRow_Emergencies os_event_paralyses => this["os_event_paralyses"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_fear_of_animals'.</summary>
            public DataRow_Emergencies os_event_fear_of_animals => this["os_event_fear_of_animals"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_chronic_anxiety'.</summary>
            public DataRow_Emergencies os_event_chronic_anxiety => this["os_event_chronic_anxiety"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_hate_frenzy'.</summary>
            public DataRow_Emergencies os_event_hate_frenzy => this["os_event_hate_frenzy"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_catatonia'.</summary>
            public DataRow_Emergencies os_event_catatonia => this["os_event_catatonia"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_ghosts_among_us'.</summary>
            public DataRow_Emergencies os_event_ghosts_among_us => this["os_event_ghosts_among_us"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_gluttony'.</summary>
            public DataRow_Emergencies os_event_gluttony => this["os_event_gluttony"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_swarm_of_flies'.</summary>
            public DataRow_Emergencies os_event_swarm_of_flies => this["os_event_swarm_of_flies"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_stubborn_sleepwalker'.</summary>
            public DataRow_Emergencies os_event_stubborn_sleepwalker => this["os_event_stubborn_sleepwalker"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_lung_lesions'.</summary>
            public DataRow_Emergencies os_event_lung_lesions => this["os_event_lung_lesions"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_plugging_of_bronchioles'.</summary>
            public DataRow_Emergencies os_event_plugging_of_bronchioles => this["os_event_plugging_of_bronchioles"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_phosgene_poisoning'.</summary>
            public DataRow_Emergencies os_event_phosgene_poisoning => this["os_event_phosgene_poisoning"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_heart_failure'.</summary>
            public DataRow_Emergencies os_event_heart_failure => this["os_event_heart_failure"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_chlorine_poisoning'.</summary>
            public DataRow_Emergencies os_event_chlorine_poisoning => this["os_event_chlorine_poisoning"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_throat_insufficiency'.</summary>
            public DataRow_Emergencies os_event_throat_insufficiency => this["os_event_throat_insufficiency"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_pulmonary_edema'.</summary>
            public DataRow_Emergencies os_event_pulmonary_edema => this["os_event_pulmonary_edema"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_difosgen_intoxication'.</summary>
            public DataRow_Emergencies os_event_difosgen_intoxication => this["os_event_difosgen_intoxication"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_eye_contamination'.</summary>
            public DataRow_Emergencies os_event_eye_contamination => this["os_event_eye_contamination"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_nitrogen_in_body'.</summary>
            public DataRow_Emergencies os_event_nitrogen_in_body => this["os_event_nitrogen_in_body"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_chloropicrin_intoxication'.</summary>
            public DataRow_Emergencies os_event_chloropicrin_intoxication => this["os_event_chloropicrin_intoxication"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_unexpected_reaction'.</summary>
            public DataRow_Emergencies oc_event_unexpected_reaction => this["oc_event_unexpected_reaction"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_nurse_mistake'.</summary>
            public DataRow_Emergencies oc_event_nurse_mistake => this["oc_event_nurse_mistake"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_contaminated_drugs'.</summary>
            public DataRow_Emergencies oc_event_contaminated_drugs => this["oc_event_contaminated_drugs"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_doctor_mistake'.</summary>
            public DataRow_Emergencies oc_event_doctor_mistake => this["oc_event_doctor_mistake"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'oc_event_partialy_shattered_bullet'.</summary>
            public DataRow_Emergencies oc_event_partialy_shattered_bullet => this["oc_event_partialy_shattered_bullet"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_adaptation'.</summary>
            public DataRow_Emergencies os_event_adaptation => this["os_event_adaptation"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_unknown_chemical_reaction'.</summary>
            public DataRow_Emergencies os_event_unknown_chemical_reaction => this["os_event_unknown_chemical_reaction"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_quick_detoxification'.</summary>
            public DataRow_Emergencies os_event_quick_detoxification => this["os_event_quick_detoxification"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_hope_dies_last'.</summary>
            public DataRow_Emergencies os_event_hope_dies_last => this["os_event_hope_dies_last"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_a_soothing_letter'.</summary>
            public DataRow_Emergencies os_event_a_soothing_letter => this["os_event_a_soothing_letter"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_placebo_effect'.</summary>
            public DataRow_Emergencies os_event_placebo_effect => this["os_event_placebo_effect"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_first_aid'.</summary>
            public DataRow_Emergencies os_event_first_aid => this["os_event_first_aid"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_no_infection'.</summary>
            public DataRow_Emergencies os_event_no_infection => this["os_event_no_infection"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_no_organ_damage'.</summary>
            public DataRow_Emergencies os_event_no_organ_damage => this["os_event_no_organ_damage"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_a_blessing_in_disguise'.</summary>
            public DataRow_Emergencies os_event_a_blessing_in_disguise => this["os_event_a_blessing_in_disguise"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_living_tissue'.</summary>
            public DataRow_Emergencies os_event_living_tissue => this["os_event_living_tissue"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_emaciated'.</summary>
            public DataRow_Emergencies os_event_emaciated => this["os_event_emaciated"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_better_than_expected'.</summary>
            public DataRow_Emergencies os_event_better_than_expected => this["os_event_better_than_expected"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_bullet_stoped_on_the_bone'.</summary>
            public DataRow_Emergencies os_event_bullet_stoped_on_the_bone => this["os_event_bullet_stoped_on_the_bone"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_superficial_burns'.</summary>
            public DataRow_Emergencies os_event_superficial_burns => this["os_event_superficial_burns"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_strong_will_to_live'.</summary>
            public DataRow_Emergencies os_event_strong_will_to_live => this["os_event_strong_will_to_live"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_clean_shot'.</summary>
            public DataRow_Emergencies os_event_clean_shot => this["os_event_clean_shot"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_vengeance'.</summary>
            public DataRow_Emergencies os_event_vengeance => this["os_event_vengeance"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_easy_operation'.</summary>
            public DataRow_Emergencies os_event_easy_operation => this["os_event_easy_operation"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_clean_wound'.</summary>
            public DataRow_Emergencies os_event_clean_wound => this["os_event_clean_wound"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_diluted_gas_agent'.</summary>
            public DataRow_Emergencies os_event_diluted_gas_agent => this["os_event_diluted_gas_agent"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_tranquility'.</summary>
            public DataRow_Emergencies os_event_tranquility => this["os_event_tranquility"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'os_event_perfect_diagnosis'.</summary>
            public DataRow_Emergencies os_event_perfect_diagnosis => this["os_event_perfect_diagnosis"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Emergencies, with key 'se_trait_Inquisitive_agreeConsequence_title'.</summary>
            public DataRow_Emergencies se_trait_Inquisitive_agreeConsequence_title => this["se_trait_Inquisitive_agreeConsequence_title"];

        }

        /// <summary>
        /// Row type for emergency events. The fields come in groups of four: text, int, float and
        /// cell. The _int and _float readers only make sense for columns whose text parses as a
        /// number, such as weight.
        /// </summary>
        public class DataRow_Emergencies : DataRow
        {
            /// <summary>
            /// Creates a row with no headers or cells, for use where no CSV line is parsed.
            /// </summary>
            public DataRow_Emergencies() { }
            /// <summary>
            /// Parses one CSV line against the sheet headers, passing the same fixed true argument
            /// to the base as the other row types do.
            /// </summary>
            public DataRow_Emergencies(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true)
            { }
            /// <summary>String value of the variable 'oc_event_doctor_mistake' within the DataSheet_Emergencies.</summary>
            public string oc_event_doctor_mistake => this["oc_event_doctor_mistake"];
            /// <summary>Integer value of the variable 'oc_event_doctor_mistake' within the DataSheet_Emergencies.</summary>
            public int oc_event_doctor_mistake_int => this.GetInt("oc_event_doctor_mistake");
            /// <summary>Float value of the variable 'oc_event_doctor_mistake' within the DataSheet_Emergencies.</summary>
            public float oc_event_doctor_mistake_float => this.GetFloat("oc_event_doctor_mistake");
            /// <summary>CSV cell value of the variable 'oc_event_doctor_mistake' within the DataSheet_Emergencies.</summary>
            public string[] oc_event_doctor_mistake_cell => this.GetCell("oc_event_doctor_mistake");

            /// <summary>String value of the variable 'type' within the DataSheet_Emergencies.</summary>
            public string type => this["type"];
            /// <summary>Integer value of the variable 'type' within the DataSheet_Emergencies.</summary>
            public int type_int => this.GetInt("type");
            /// <summary>Float value of the variable 'type' within the DataSheet_Emergencies.</summary>
            public float type_float => this.GetFloat("type");
            /// <summary>CSV cell value of the variable 'type' within the DataSheet_Emergencies.</summary>
            public string[] type_cell => this.GetCell("type");

            /// <summary>String value of the variable 'weight' within the DataSheet_Emergencies.</summary>
            public string weight => this["weight"];
            /// <summary>Integer value of the variable 'weight' within the DataSheet_Emergencies.</summary>
            public int weight_int => this.GetInt("weight");
            /// <summary>Float value of the variable 'weight' within the DataSheet_Emergencies.</summary>
            public float weight_float => this.GetFloat("weight");
            /// <summary>CSV cell value of the variable 'weight' within the DataSheet_Emergencies.</summary>
            public string[] weight_cell => this.GetCell("weight");

            /// <summary>String value of the variable 'prereq' within the DataSheet_Emergencies.</summary>
            public string prereq => this["prereq"];
            /// <summary>Integer value of the variable 'prereq' within the DataSheet_Emergencies.</summary>
            public int prereq_int => this.GetInt("prereq");
            /// <summary>Float value of the variable 'prereq' within the DataSheet_Emergencies.</summary>
            public float prereq_float => this.GetFloat("prereq");
            /// <summary>CSV cell value of the variable 'prereq' within the DataSheet_Emergencies.</summary>
            public string[] prereq_cell => this.GetCell("prereq");

            /// <summary>String value of the variable 'event_desc' within the DataSheet_Emergencies.</summary>
            public string event_desc => this["event_desc"];
            /// <summary>Integer value of the variable 'event_desc' within the DataSheet_Emergencies.</summary>
            public int event_desc_int => this.GetInt("event_desc");
            /// <summary>Float value of the variable 'event_desc' within the DataSheet_Emergencies.</summary>
            public float event_desc_float => this.GetFloat("event_desc");
            /// <summary>CSV cell value of the variable 'event_desc' within the DataSheet_Emergencies.</summary>
            public string[] event_desc_cell => this.GetCell("event_desc");

            /// <summary>String value of the variable 'event_image' within the DataSheet_Emergencies.</summary>
            public string event_image => this["event_image"];
            /// <summary>Integer value of the variable 'event_image' within the DataSheet_Emergencies.</summary>
            public int event_image_int => this.GetInt("event_image");
            /// <summary>Float value of the variable 'event_image' within the DataSheet_Emergencies.</summary>
            public float event_image_float => this.GetFloat("event_image");
            /// <summary>CSV cell value of the variable 'event_image' within the DataSheet_Emergencies.</summary>
            public string[] event_image_cell => this.GetCell("event_image");

            /// <summary>String value of the variable 'choice1_prereq' within the DataSheet_Emergencies.</summary>
            public string choice1_prereq => this["choice1_prereq"];
            /// <summary>Integer value of the variable 'choice1_prereq' within the DataSheet_Emergencies.</summary>
            public int choice1_prereq_int => this.GetInt("choice1_prereq");
            /// <summary>Float value of the variable 'choice1_prereq' within the DataSheet_Emergencies.</summary>
            public float choice1_prereq_float => this.GetFloat("choice1_prereq");
            /// <summary>CSV cell value of the variable 'choice1_prereq' within the DataSheet_Emergencies.</summary>
            public string[] choice1_prereq_cell => this.GetCell("choice1_prereq");

            /// <summary>String value of the variable 'choice1_outcome' within the DataSheet_Emergencies.</summary>
            public string choice1_outcome => this["choice1_outcome"];
            /// <summary>Integer value of the variable 'choice1_outcome' within the DataSheet_Emergencies.</summary>
            public int choice1_outcome_int => this.GetInt("choice1_outcome");
            /// <summary>Float value of the variable 'choice1_outcome' within the DataSheet_Emergencies.</summary>
            public float choice1_outcome_float => this.GetFloat("choice1_outcome");
            /// <summary>CSV cell value of the variable 'choice1_outcome' within the DataSheet_Emergencies.</summary>
            public string[] choice1_outcome_cell => this.GetCell("choice1_outcome");

            /// <summary>String value of the variable 'choice1_desc' within the DataSheet_Emergencies.</summary>
            public string choice1_desc => this["choice1_desc"];
            /// <summary>Integer value of the variable 'choice1_desc' within the DataSheet_Emergencies.</summary>
            public int choice1_desc_int => this.GetInt("choice1_desc");
            /// <summary>Float value of the variable 'choice1_desc' within the DataSheet_Emergencies.</summary>
            public float choice1_desc_float => this.GetFloat("choice1_desc");
            /// <summary>CSV cell value of the variable 'choice1_desc' within the DataSheet_Emergencies.</summary>
            public string[] choice1_desc_cell => this.GetCell("choice1_desc");

            /// <summary>String value of the variable 'choice2_prereq' within the DataSheet_Emergencies.</summary>
            public string choice2_prereq => this["choice2_prereq"];
            /// <summary>Integer value of the variable 'choice2_prereq' within the DataSheet_Emergencies.</summary>
            public int choice2_prereq_int => this.GetInt("choice2_prereq");
            /// <summary>Float value of the variable 'choice2_prereq' within the DataSheet_Emergencies.</summary>
            public float choice2_prereq_float => this.GetFloat("choice2_prereq");
            /// <summary>CSV cell value of the variable 'choice2_prereq' within the DataSheet_Emergencies.</summary>
            public string[] choice2_prereq_cell => this.GetCell("choice2_prereq");

            /// <summary>String value of the variable 'choice2_outcome' within the DataSheet_Emergencies.</summary>
            public string choice2_outcome => this["choice2_outcome"];
            /// <summary>Integer value of the variable 'choice2_outcome' within the DataSheet_Emergencies.</summary>
            public int choice2_outcome_int => this.GetInt("choice2_outcome");
            /// <summary>Float value of the variable 'choice2_outcome' within the DataSheet_Emergencies.</summary>
            public float choice2_outcome_float => this.GetFloat("choice2_outcome");
            /// <summary>CSV cell value of the variable 'choice2_outcome' within the DataSheet_Emergencies.</summary>
            public string[] choice2_outcome_cell => this.GetCell("choice2_outcome");

            /// <summary>String value of the variable 'choice2_desc' within the DataSheet_Emergencies.</summary>
            public string choice2_desc => this["choice2_desc"];
            /// <summary>Integer value of the variable 'choice2_desc' within the DataSheet_Emergencies.</summary>
            public int choice2_desc_int => this.GetInt("choice2_desc");
            /// <summary>Float value of the variable 'choice2_desc' within the DataSheet_Emergencies.</summary>
            public float choice2_desc_float => this.GetFloat("choice2_desc");
            /// <summary>CSV cell value of the variable 'choice2_desc' within the DataSheet_Emergencies.</summary>
            public string[] choice2_desc_cell => this.GetCell("choice2_desc");

            /// <summary>String value of the variable 'choice3_prereq' within the DataSheet_Emergencies.</summary>
            public string choice3_prereq => this["choice3_prereq"];
            /// <summary>Integer value of the variable 'choice3_prereq' within the DataSheet_Emergencies.</summary>
            public int choice3_prereq_int => this.GetInt("choice3_prereq");
            /// <summary>Float value of the variable 'choice3_prereq' within the DataSheet_Emergencies.</summary>
            public float choice3_prereq_float => this.GetFloat("choice3_prereq");
            /// <summary>CSV cell value of the variable 'choice3_prereq' within the DataSheet_Emergencies.</summary>
            public string[] choice3_prereq_cell => this.GetCell("choice3_prereq");

            /// <summary>String value of the variable 'choice3_outcome' within the DataSheet_Emergencies.</summary>
            public string choice3_outcome => this["choice3_outcome"];
            /// <summary>Integer value of the variable 'choice3_outcome' within the DataSheet_Emergencies.</summary>
            public int choice3_outcome_int => this.GetInt("choice3_outcome");
            /// <summary>Float value of the variable 'choice3_outcome' within the DataSheet_Emergencies.</summary>
            public float choice3_outcome_float => this.GetFloat("choice3_outcome");
            /// <summary>CSV cell value of the variable 'choice3_outcome' within the DataSheet_Emergencies.</summary>
            public string[] choice3_outcome_cell => this.GetCell("choice3_outcome");

            /// <summary>String value of the variable 'choice3_desc' within the DataSheet_Emergencies.</summary>
            public string choice3_desc => this["choice3_desc"];
            /// <summary>Integer value of the variable 'choice3_desc' within the DataSheet_Emergencies.</summary>
            public int choice3_desc_int => this.GetInt("choice3_desc");
            /// <summary>Float value of the variable 'choice3_desc' within the DataSheet_Emergencies.</summary>
            public float choice3_desc_float => this.GetFloat("choice3_desc");
            /// <summary>CSV cell value of the variable 'choice3_desc' within the DataSheet_Emergencies.</summary>
            public string[] choice3_desc_cell => this.GetCell("choice3_desc");

            /// <summary>String value of the variable 'choice4_prereq' within the DataSheet_Emergencies.</summary>
            public string choice4_prereq => this["choice4_prereq"];
            /// <summary>Integer value of the variable 'choice4_prereq' within the DataSheet_Emergencies.</summary>
            public int choice4_prereq_int => this.GetInt("choice4_prereq");
            /// <summary>Float value of the variable 'choice4_prereq' within the DataSheet_Emergencies.</summary>
            public float choice4_prereq_float => this.GetFloat("choice4_prereq");
            /// <summary>CSV cell value of the variable 'choice4_prereq' within the DataSheet_Emergencies.</summary>
            public string[] choice4_prereq_cell => this.GetCell("choice4_prereq");

            /// <summary>String value of the variable 'choice4_outcome' within the DataSheet_Emergencies.</summary>
            public string choice4_outcome => this["choice4_outcome"];
            /// <summary>Integer value of the variable 'choice4_outcome' within the DataSheet_Emergencies.</summary>
            public int choice4_outcome_int => this.GetInt("choice4_outcome");
            /// <summary>Float value of the variable 'choice4_outcome' within the DataSheet_Emergencies.</summary>
            public float choice4_outcome_float => this.GetFloat("choice4_outcome");
            /// <summary>CSV cell value of the variable 'choice4_outcome' within the DataSheet_Emergencies.</summary>
            public string[] choice4_outcome_cell => this.GetCell("choice4_outcome");

            /// <summary>String value of the variable 'choice4_desc' within the DataSheet_Emergencies.</summary>
            public string choice4_desc => this["choice4_desc"];
            /// <summary>Integer value of the variable 'choice4_desc' within the DataSheet_Emergencies.</summary>
            public int choice4_desc_int => this.GetInt("choice4_desc");
            /// <summary>Float value of the variable 'choice4_desc' within the DataSheet_Emergencies.</summary>
            public float choice4_desc_float => this.GetFloat("choice4_desc");
            /// <summary>CSV cell value of the variable 'choice4_desc' within the DataSheet_Emergencies.</summary>
            public string[] choice4_desc_cell => this.GetCell("choice4_desc");

        }

        /// <summary>
        /// Sheet of worker job preferences, keyed by ids such as 'any' or 'medic_building_avoid'.
        /// Each named accessor below does a fresh lookup on every read.
        /// </summary>
        public class DataSheet_WorkerPreferences : DataSheetBase<DataRow_WorkerPreferences>, IDataSheet
        {
            /// <summary>
            /// Builds an empty sheet without reading any file.
            /// </summary>
            public DataSheet_WorkerPreferences() { }
            /// <summary>
            /// Loads the sheet from the CSV at filePath and hands forceCommas to the base
            /// unchanged.
            /// </summary>
            public DataSheet_WorkerPreferences(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
            /// <summary>
            /// Row factory so that parsed lines become DataRow_WorkerPreferences. The affix
            /// argument is ignored.
            /// </summary>
            protected override DataRow_WorkerPreferences CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                // Forwards the same forceCommas so rows split their cells the same way as the
                // sheet.
                return new DataRow_WorkerPreferences(headers, cellsRaw, forceCommas);
            }

            /// <summary>
            /// Explicit IDataSheet indexer forwarding to the typed lookup, so callers using only
            /// the interface get the same row.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];

            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'any'.</summary>
            public DataRow_WorkerPreferences any => this["any"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'shift'.</summary>
            public DataRow_WorkerPreferences shift => this["shift"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'medic_building'.</summary>
            public DataRow_WorkerPreferences medic_building => this["medic_building"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'medic_building_avoid'.</summary>
            public DataRow_WorkerPreferences medic_building_avoid => this["medic_building_avoid"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'nurse_building'.</summary>
            public DataRow_WorkerPreferences nurse_building => this["nurse_building"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'nurse_building_avoid'.</summary>
            public DataRow_WorkerPreferences nurse_building_avoid => this["nurse_building_avoid"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'engineer_building'.</summary>
            public DataRow_WorkerPreferences engineer_building => this["engineer_building"];
            /// <summary>Quick accessor for DataRow within this DataSheet_WorkerPreferences, with key 'engineer_building_avoid'.</summary>
            public DataRow_WorkerPreferences engineer_building_avoid => this["engineer_building_avoid"];

        }

        /// <summary>
        /// Row type for worker preferences: id, jobs, mode, lockit and context, each readable as
        /// text, int, float or split cell.
        /// </summary>
        public class DataRow_WorkerPreferences : DataRow
        {
            /// <summary>
            /// Creates a row with no headers or cells, for use where no CSV line is parsed.
            /// </summary>
            public DataRow_WorkerPreferences() { }
            /// <summary>
            /// Parses one CSV line against the sheet headers, with the same fixed true flag as the
            /// other rows.
            /// </summary>
            public DataRow_WorkerPreferences(string[] headers, string[] cellsRaw, bool forceCommas) : base(headers, cellsRaw, forceCommas, true)
            { }
            /// <summary>String value of the variable 'id' within the DataSheet_WorkerPreferences.</summary>
            public string id => this["id"];
            /// <summary>Integer value of the variable 'id' within the DataSheet_WorkerPreferences.</summary>
            public int id_int => this.GetInt("id");
            /// <summary>Float value of the variable 'id' within the DataSheet_WorkerPreferences.</summary>
            public float id_float => this.GetFloat("id");
            /// <summary>CSV cell value of the variable 'id' within the DataSheet_WorkerPreferences.</summary>
            public string[] id_cell => this.GetCell("id");

            /// <summary>String value of the variable 'jobs' within the DataSheet_WorkerPreferences.</summary>
            public string jobs => this["jobs"];
            /// <summary>Integer value of the variable 'jobs' within the DataSheet_WorkerPreferences.</summary>
            public int jobs_int => this.GetInt("jobs");
            /// <summary>Float value of the variable 'jobs' within the DataSheet_WorkerPreferences.</summary>
            public float jobs_float => this.GetFloat("jobs");
            /// <summary>CSV cell value of the variable 'jobs' within the DataSheet_WorkerPreferences.</summary>
            public string[] jobs_cell => this.GetCell("jobs");

            /// <summary>String value of the variable 'mode' within the DataSheet_WorkerPreferences.</summary>
            public string mode => this["mode"];
            /// <summary>Integer value of the variable 'mode' within the DataSheet_WorkerPreferences.</summary>
            public int mode_int => this.GetInt("mode");
            /// <summary>Float value of the variable 'mode' within the DataSheet_WorkerPreferences.</summary>
            public float mode_float => this.GetFloat("mode");
            /// <summary>CSV cell value of the variable 'mode' within the DataSheet_WorkerPreferences.</summary>
            public string[] mode_cell => this.GetCell("mode");

            /// <summary>String value of the variable 'lockit' within the DataSheet_WorkerPreferences.</summary>
            public string lockit => this["lockit"];
            /// <summary>Integer value of the variable 'lockit' within the DataSheet_WorkerPreferences.</summary>
            public int lockit_int => this.GetInt("lockit");
            /// <summary>Float value of the variable 'lockit' within the DataSheet_WorkerPreferences.</summary>
            public float lockit_float => this.GetFloat("lockit");
            /// <summary>CSV cell value of the variable 'lockit' within the DataSheet_WorkerPreferences.</summary>
            public string[] lockit_cell => this.GetCell("lockit");

            /// <summary>String value of the variable 'context' within the DataSheet_WorkerPreferences.</summary>
            public string context => this["context"];
            /// <summary>Integer value of the variable 'context' within the DataSheet_WorkerPreferences.</summary>
            public int context_int => this.GetInt("context");
            /// <summary>Float value of the variable 'context' within the DataSheet_WorkerPreferences.</summary>
            public float context_float => this.GetFloat("context");
            /// <summary>CSV cell value of the variable 'context' within the DataSheet_WorkerPreferences.</summary>
            public string[] context_cell => this.GetCell("context");

        }

        public partial class DataSheet_Shifts : DataSheetBase<DataRow_Shifts>, IDataSheet
        {
            /// <summary>
            /// Builds an empty shift sheet without reading any file.
            /// </summary>
            public DataSheet_Shifts() { }
            /// <summary>
            /// Loads the shift sheet from the CSV at filePath and hands forceCommas on unchanged.
            /// </summary>
            public DataSheet_Shifts(string filePath, bool forceCommas) : base(filePath, forceCommas) { }
            /// <summary>
            /// Row factory so that parsed lines become DataRow_Shifts. The affix argument is
            /// ignored.
            /// </summary>
            protected override DataRow_Shifts CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                // Forwards forceCommas so every shift row parses its cells the same way as the
                // sheet.
                return new DataRow_Shifts(headers, cellsRaw, forceCommas);
            }

            /// <summary>
            /// Explicit IDataSheet indexer forwarding to the typed lookup, so code holding the
            /// sheet only as IDataSheet sees the same rows as the named accessors.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];

            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_tending'.</summary>
            public DataRow_Shifts job_tending => this["job_tending"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_assiting_op'.</summary>
            public DataRow_Shifts job_assiting_op => this["job_assiting_op"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_rehabilitating'.</summary>
            public DataRow_Shifts job_rehabilitating => this["job_rehabilitating"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_base'.</summary>
            public DataRow_Shifts job_transport_base => this["job_transport_base"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_trenches_asd'.</summary>
            public DataRow_Shifts job_transport_mod_trenches_asd => this["job_transport_mod_trenches_asd"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_asd_ccs'.</summary>
            public DataRow_Shifts job_transport_mod_asd_ccs => this["job_transport_mod_asd_ccs"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_trainstation_ccs'.</summary>
            public DataRow_Shifts job_transport_mod_trainstation_ccs => this["job_transport_mod_trainstation_ccs"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_ambulance_ccs'.</summary>
            public DataRow_Shifts job_transport_mod_ambulance_ccs => this["job_transport_mod_ambulance_ccs"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_ccs_hospital'.</summary>
            public DataRow_Shifts job_transport_mod_ccs_hospital => this["job_transport_mod_ccs_hospital"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_hospital_rehab'.</summary>
            public DataRow_Shifts job_transport_mod_hospital_rehab => this["job_transport_mod_hospital_rehab"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_hospital_cemetery'.</summary>
            public DataRow_Shifts job_transport_mod_hospital_cemetery => this["job_transport_mod_hospital_cemetery"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_transport_mod_ccs_cemetery'.</summary>
            public DataRow_Shifts job_transport_mod_ccs_cemetery => this["job_transport_mod_ccs_cemetery"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_produce_red_med'.</summary>
            public DataRow_Shifts job_produce_red_med => this["job_produce_red_med"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_produce_green_med'.</summary>
            public DataRow_Shifts job_produce_green_med => this["job_produce_green_med"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_produce_blue_med'.</summary>
            public DataRow_Shifts job_produce_blue_med => this["job_produce_blue_med"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_produce_alcohol'.</summary>
            public DataRow_Shifts job_produce_alcohol => this["job_produce_alcohol"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_produce_food'.</summary>
            public DataRow_Shifts job_produce_food => this["job_produce_food"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_construct'.</summary>
            public DataRow_Shifts job_construct => this["job_construct"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_graveyard'.</summary>
            public DataRow_Shifts job_graveyard => this["job_graveyard"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'job_waiting'.</summary>
            public DataRow_Shifts job_waiting => this["job_waiting"];
            /// <summary>Quick accessor for DataRow within this DataSheet_Shifts, with key 'actor_exhausted'.</summary>
            public DataRow_Shifts actor_exhausted => this["actor_exhausted"];

        }

    }

}
