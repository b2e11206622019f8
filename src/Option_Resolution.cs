/*
 * Defines the screen resolution setting as strings built from a filtered, sorted list of Unity's
 * reported resolutions. When a value is applied, the string's index in AvailableValues picks the
 * Resolution at the same index. The default is the last entry. The list is rebuilt on each
 * GetAvailableValues call, which the base constructor makes once.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Base
{
    public class Option_Resolution : StringOptionInstance
    {
        private Resolution[] AvailableResolutions;

        /// <summary>
        /// With the fallback list, this is the single entry 1920 x 1080, 60.
        /// </summary>
        public override string DefaultValue => AvailableValues[AvailableValues.Length - 1];

        public override string Key => "Resolution";

        public override bool Localised => false;

        private bool Allow4K
        {
            get
            {
                return true;
            }
        }

        private void RefreshAvailableResolutions()
        {
            // Keeps modes at least 800 pixels wide whose aspect ratio is strictly between 1.5 and
            // 2.4: 16:9 (1.78) and 16:10 (1.6) pass, and 4:3 (1.33) does not.
            var preRes = Screen.resolutions
                .Where(res => res.width >= 800)
                .Where(res => ((float) res.width / res.height) > 1.5f && ((float) res.width / res.height) < 2.4f)
                .Where(res => Allow4K || res.height < 1100);

            if (preRes == null || preRes.Count(a =>
            {
                //Filter for future purpose maybe
                return true;
            }) == 0)
            {
                AvailableResolutions = new Resolution[] {
                    new Resolution() {width = 1920, height = 1080, refreshRate = 60}
                }; //As default for when Screen.resolutions is bugged, like in main menu
            }
            else
            {
                // The second OrderBy becomes the primary key, so entries sort by aspect ratio.
                // Because the sort is stable, equal ratios keep ascending width.
                AvailableResolutions = preRes
                    .OrderBy(res => res.width)
                    .OrderBy(res => (float) res.width / res.height)
                    .ToArray();
            }
        }

        protected override void OnValueSet()
        {
            // Relies on AvailableValues and AvailableResolutions sharing the same order, which
            // GetAvailableValues builds index by index.
            var res = AvailableResolutions[Array.IndexOf(AvailableValues, Value)];
            Screen.SetResolution(res.width, res.height, Screen.fullScreen);
        }

        protected override string[] GetAvailableValues()
        {
            RefreshAvailableResolutions();
            var values = new string[AvailableResolutions.Length];

            for (int i = 0; i < values.Length; i++)
            {
                values[i] =
                    $"{AvailableResolutions[i].width} x {AvailableResolutions[i].height}, {AvailableResolutions[i].refreshRate}";
            }

            return values;
        }

        public override string GetLocalisedOption(int option)
        {
            //Localised into english, otherwise returns key.
            return AvailableValues[option];
        }
    }
}
