/*
 * Asset that parses a text file into timed subtitle entries. Parsing runs in OnValidate in the
 * editor and is skipped when the assigned file has not changed. Each Subtitle holds a start
 * second, a duration and a key that is looked up in the language table.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base {
    [CreateAssetMenu(fileName = "SubtitlesResource", menuName = "BL/SubtitlesResource")]
    public class SubtitlesResource : ScriptableObject { 
        [SerializeField]
        private TextAsset subtitlesFile;

        public List<Subtitle> Subtitles;

        private TextAsset _previousFile; 
        private void OnValidate() {
            if (subtitlesFile == null) {
                return; 
            }

            if (_previousFile != null && _previousFile == subtitlesFile) {
                return;
            }

            // Splits the text on either line ending, whichever platform saved the file.
            var lines = subtitlesFile.text.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.None);
            Subtitles = new List<Subtitle>();

            foreach (var line in lines) {
                if (!string.IsNullOrEmpty(line)) {
                    var fields = line.Split(',');

                    // Each line reads minutes:seconds,duration,key; for example 1:05,3,K gives
                    // start 65, duration 3 and key K, and any text after a third comma is ignored.
                    var timeSplit = fields[0].Split(':');
                    // A non-numeric field throws here, leaving the list partly filled and
                    // _previousFile unset, so the next validation parses the file again.
                    int timeInSeconds = (int.Parse(timeSplit[0]) * 60 + int.Parse(timeSplit[1]));
                    int durationInSeconds = int.Parse(fields[1]);
                    Subtitles.Add(new Subtitle(timeInSeconds, durationInSeconds, fields[2]));
                }
            }

            _previousFile = subtitlesFile;
        }
    }

    [System.Serializable]
    public struct Subtitle {
        public int time;
        public int duration;
        public string lockit;

        public Subtitle(int time, int duration, string lockit) {
            this.time = time;
            this.duration = duration;
            this.lockit = lockit;
        }

        public string Text => GameData.Lang[lockit];
        public bool IsValid => !string.IsNullOrEmpty(lockit);
    }
}
