/*
 * Typed column accessors for one weapons data row, plus the interface that data sheets implement.
 * Each column is exposed four ways, all reading the same column name: the raw string through the
 * row's string indexer, and int, float and string[] views through the base GetInt, GetFloat and
 * GetCell helpers. Parsing and missing-column behaviour therefore come from those helpers, not
 * from this code. Both types are nested in the partial GameData singleton.
 */
using System.Collections.Generic;

namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
        public partial class DataRow_Weapons : DataRow
        {
            /// <summary>
            /// Each accessor repeats its column name as a literal, so a wrong literal breaks only
            /// that one accessor and nothing reports it at compile time.
            /// </summary>
            public string chemical_3 => this["chemical_3"];
            public int chemical_3_int
            {
                get { return GetInt("chemical_3"); }
            }
            public float chemical_3_float
            {
                get { return GetFloat("chemical_3"); }
            }
            public string[] chemical_3_cell
            {
                get { return GetCell("chemical_3"); }
            }
            public string psychological_1 => this["psychological_1"];
            public int psychological_1_int
            {
                get { return GetInt("psychological_1"); }
            }
            public float psychological_1_float
            {
                get { return GetFloat("psychological_1"); }
            }
            public string[] psychological_1_cell
            {
                get { return GetCell("psychological_1"); }
            }
            public string psychological_2 => this["psychological_2"];
            public int psychological_2_int
            {
                get { return GetInt("psychological_2"); }
            }
            public float psychological_2_float
            {
                get { return GetFloat("psychological_2"); }
            }
            public string[] psychological_2_cell
            {
                get { return GetCell("psychological_2"); }
            }
            public string psychological_3 => this["psychological_3"];
            public int psychological_3_int
            {
                get { return GetInt("psychological_3"); }
            }
            public float psychological_3_float
            {
                get { return GetFloat("psychological_3"); }
            }
            public string[] psychological_3_cell
            {
                get { return GetCell("psychological_3"); }
            }
            public string disease_1 => this["disease_1"];
            public int disease_1_int
            {
                get { return GetInt("disease_1"); }
            }
            public float disease_1_float
            {
                get { return GetFloat("disease_1"); }
            }
            public string[] disease_1_cell
            {
                get { return GetCell("disease_1"); }
            }
            public string disease_2 => this["disease_2"];
            public int disease_2_int
            {
                get { return GetInt("disease_2"); }
            }
            public float disease_2_float
            {
                get { return GetFloat("disease_2"); }
            }
            public string[] disease_2_cell
            {
                get { return GetCell("disease_2"); }
            }
            public string disease_3 => this["disease_3"];
            public int disease_3_int
            {
                get { return GetInt("disease_3"); }
            }
            public float disease_3_float
            {
                get { return GetFloat("disease_3"); }
            }
            public string[] disease_3_cell
            {
                get { return GetCell("disease_3"); }
            }
            /// <summary>
            /// The dead column follows the same four-view pattern as the numbered chemical,
            /// psychological and disease columns above.
            /// </summary>
            public string dead => this["dead"];
            public int dead_int
            {
                get { return GetInt("dead"); }
            }
            public float dead_float
            {
                get { return GetFloat("dead"); }
            }
            public string[] dead_cell
            {
                get { return GetCell("dead"); }
            }
        }

        /// <summary>
        /// Contract for a sheet of rows addressed by string keys, with lookups that return keys or
        /// fill lists of them.
        /// </summary>
        public interface IDataSheet
        {
            /// <summary>
            /// Gets a whole row by its key; use HasKey first when the key may be absent.
            /// </summary>
            DataRow this[string key] { get; }
            string[] Keys { get; }
            bool HasKey(string key);

            /// <summary>
            /// Exposes the sheet's unparsed source text.
            /// </summary>
            string RawData { get; }
            /// <summary>
            /// The second overload takes three column/value pairs instead of one.
            /// </summary>
            string GetMatch(string key, string value);
            string GetMatch(string key1, string value1, string key2, string value2, string key3, string value3);
            /// <summary>
            /// The list is passed by ref, so an implementation may replace the caller's list
            /// instance as well as add to it.
            /// </summary>
            void GetMatches(string key1, string value1, ref List<string> matches, bool checkIfCellContain);
            /// <summary>
            /// The query holds any number of column/value pairs as a list of KeyValuePair entries.
            /// </summary>
            void GetAllMatches(List<KeyValuePair<string, string>> query, ref List<string> matches);
            /// <summary>
            /// matchKey, matchValue and keys default to null, so callers can pass only the weight
            /// column.
            /// </summary>
            string GetWeightedMatch(string weightKey, string matchKey = null, string matchValue = null, IEnumerable<string> keys = null);
        }
    }
}
