/*
 * Runs an in-game debug console: F1 opens or closes it and turns every player's input off while it
 * is open, and a left click casts a ray that selects or deselects an object. A typed line goes to
 * OnCommand, which offers it to each command set in turn, then to the cheat table, then to stored
 * macros. Output lines are kept newest first in a capped list, which the drawer renders from
 * OnGUI. Any code can add a line through the static Log event, and Unity log messages are
 * forwarded while the logging mask is nonzero. Cheats live in a static dictionary that is rebuilt
 * after each finished scene load and dropped on destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Base
{
    public class DebugConsole : MonoBehaviour
    {
        /// <summary>
        /// Set only through Select, and passed to commands that need a selection.
        /// </summary>
        public GameObject selected { get; protected set; }
        public float WindowSize = 0.33f; //from 0 to 1, define percentage of screen height for the console background
        /// <summary>
        /// Upper bound on stored lines; AddLine and SetLineCap drop the oldest entries beyond it.
        /// </summary>
        protected int debugLinesCap = 1000;
        protected DebugConsoleDrawer drawer; //drawer for the console
        public virtual Camera GameCamera => Camera.main;  //to shot raycasts for game object selecting

        /// <summary>
        /// Static, so GetCheat and SetCheat work without an instance. It is null before Awake and
        /// after OnDestroy, and both methods treat null as no cheats.
        /// </summary>
        protected static Dictionary<string, int> cheats; //cheats system

        /// <summary>
        /// Tried in list order by OnCommand. Index 0 also serves the cheat and macro fallbacks.
        /// </summary>
        protected List<DebugConsoleCommands> commands;
        private static event Action<string> OnLog; //used to add a debug line from whole game

        private int _catchUnityLogging; //0 - don't show unity logs. 1 - show logs.2 - show warnings. 4 - show errors. Sum them up to log many types

        /// <summary>
        /// The setter stores the mask in PlayerPrefs, where Awake reads it back, and re-hooks
        /// Unity's log callback. For example, 6 catches warnings and errors but not plain logs.
        /// </summary>
        public int CatchUnityLogging
        {
            get
            {
                return _catchUnityLogging;
            }
            set
            {
                _catchUnityLogging = value;
                PlayerPrefs.SetInt("DEBUG_CONSOLE_UNITY_LOGGING", value);
                ProcessUnityLoggingValueChange();
            }
        }

        /// <summary>
        /// Index 0 holds the newest line.
        /// </summary>
        private List<string> lines;
        protected bool _enabled; //is the debug console actually enabled

        /// <summary>
        /// The lines list is created before the logging mask is applied, so a forwarded Unity log
        /// always finds a list to insert into.
        /// </summary>
        private void Awake()
        {
            drawer = new DebugConsoleDrawer(this);
            commands = new List<DebugConsoleCommands>();
            InitializeCommands();
             
            OnLog += AddLine;
            lines = new List<string>();

            // GetInt returns 0 for a key that was never saved, so Unity logging starts off on a
            // first run.
            _catchUnityLogging = PlayerPrefs.GetInt("DEBUG_CONSOLE_UNITY_LOGGING");
            ProcessUnityLoggingValueChange();

            InitializeCheats();
            InitializeDefaultMacros();
            // After every finished scene load, cheats reset to the initial names, all at 0.
            Events.Scene.OnLoadFinish += OnSceneLoaded;
        }

        /// <summary>
        /// Overrides may add more sets. The set at index 0 is the one OnCommand asks to run
        /// CheatSet and M.
        /// </summary>
        protected virtual void InitializeCommands()
        {
            commands.Add(new DebugConsoleCommands(this));
        }

        protected virtual void OnSceneLoaded(string scene)
        {
            InitializeCheats();
        }

        /// <summary>
        /// With cheats null, GetCheat returns 0 and SetCheat does nothing until another console
        /// wakes.
        /// </summary>
        protected virtual void OnDestroy()
        {
            OnLog -= AddLine;
            Application.logMessageReceived -= OnUnityLog;
            cheats = null;
            Events.Scene.OnLoadFinish -= OnSceneLoaded;
        }

        /// <summary>
        /// Does nothing when no console is alive, because the event then has no subscribers.
        /// </summary>
        public static void Log(string msg)
        {
            OnLog?.Invoke(msg);
        }

        /// <summary>
        /// Replaces the whole dictionary, so values set earlier are lost. Each initial name starts
        /// at 0, and duplicate names collapse into one entry.
        /// </summary>
        protected virtual void InitializeCheats()
        {
            cheats = new Dictionary<string, int>();
            string[] initial = GetInitialCheats();
            if(initial != null)
            {
                foreach (string cheat in initial)
                {
                    cheats[cheat] = 0;
                }
            }
        }

        /// <summary>
        /// Null means no predefined cheats. OnCommand lowers the typed word before the lookup, so a
        /// name with capitals cannot be turned on by typing it alone.
        /// </summary>
        protected virtual string[] GetInitialCheats()
        {
            return null;
        }

        public virtual void InitializeDefaultMacros()
        {
            //no macros here - but will be in project-specific classes
        }

        /// <summary>
        /// Update calls this only when hitsCount is above zero, so First always has an element.
        /// </summary>
        protected virtual void ProcessSelection(RaycastHit[] hits, int hitsCount)
        {
            // RaycastNonAlloc does not order hits, so the nearest of them is taken. Clicking the
            // selected object again deselects it.
            RaycastHit nearest = hits.Take(hitsCount).OrderBy(h => h.distance).First();
            if (nearest.transform.gameObject == selected)
            {
                Select(null);
            }
            else
            {
                Select(nearest.transform.gameObject);
            }
        }

        /// <summary>
        /// Null deselects and logs the current selection's name. ProcessSelection passes null only
        /// when the clicked object is already selected.
        /// </summary>
        public void Select(GameObject obj)
        {
            if (obj == null)
            {
                AddLine(string.Format("{0} deselected", selected.name));
                selected = null;
                return;
            }

            AddLine(string.Format("{0} selected", obj.name));
            selected = obj;
        }

        /// <summary>
        /// Each call flips the state, and player inputs stay disabled exactly while the console is
        /// open. Subclasses then react through OnToggle.
        /// </summary>
        public void Toggle()
        {
            _enabled = !_enabled;
            for (int p = 0; p < PlayersManager.PlayersCount; p++)
            {
                PlayersManager.GetPlayerAgent(p).InputsDisabled = _enabled;
            }
            OnToggle(_enabled);
        }

        public void ToggleDelayed(float time)
        {
            // MonoBehaviour.Invoke finds the method by its name string, so the name here must
            // match Toggle.
            Invoke("Toggle", time);
        }

        protected virtual void OnToggle(bool enabled)
        {

        }

        private void Update()
        {
            if (Keyboard.current == null) //no keyboard available
                return;
            // Checked before the enabled test, so the same key can open the console.
            if (Keyboard.current.f1Key.wasReleasedThisFrame)
            {
                Toggle();
            }

            if (!_enabled)
            {
                return;
            }

            //obj selection
            if (Mouse.current != null && Mouse.current.leftButton.wasReleasedThisFrame)
            {
                //ray - objects to select
                RaycastHit[] hits = ObjectPool.hitsPool;
                // Hits are written into a shared pool array, and 200 is the maximum ray distance.
                // No more hits than that array's length can be reported.
                int hitsCount = Physics.RaycastNonAlloc(GameCamera.ScreenPointToRay(Mouse.current.position.ReadValue()), hits, 200);
                if (hitsCount > 0)
                {
                    ProcessSelection(hits, hitsCount);
                }
            }
        }

        private void OnGUI()
        {
            if (!_enabled)
            {
                return;
            }

            drawer.Draw(lines);
        }

        /// <summary>
        /// The line is split on single spaces, so "moveto 1 2 3" gives four parts. A set also
        /// returns true when it only printed a hint or an error, which stops the fallbacks below.
        /// </summary>
        public void OnCommand(string command)
        {
            AddLine(">> " + command);
            string[] split = command.Split(' ');
            for (int i = 0; i < commands.Count; i++)
            {
                if (commands[i].InvokeCommand(split, selected))
                {
                    return; //some command processed successfully
                }
            }

            //is it a cheat?
            string firstParam = split[0].ToLower();
            // A known cheat typed as the first word is set to 1, and any further words are
            // ignored.
            if (CheatExists(firstParam))
            {
                //turn it on
                commands[0].InvokeCommand(new string[] { "CheatSet", firstParam, "1" }, null); //commands[0] has to be the default debug console with cheat methods
                return;
            }
            //is it a macro keyword?
            if (PlayerPrefs.HasKey(firstParam))
            {
                commands[0].InvokeCommand(new string[] { "M", firstParam }, null);
                return;
            }

            AddLine(string.Format("<color=red>No command named {0} found with that number of parameters!</color>", split[0]));
        }

        public void AddLine(string line)
        {
            // Insertion at the front keeps the newest first, so trimming from the end removes the
            // oldest.
            lines.Insert(0, line);
            TrimLinesToCap();
        }

        public void Clear()
        {
            lines.Clear();
        }

        public void SetLineCap(int cap)
        {
            // Lowering the cap drops the oldest lines at once. No minimum is applied here.
            debugLinesCap = cap;
            TrimLinesToCap();
        }

        private void TrimLinesToCap()
        {
            while (lines.Count > debugLinesCap)
            {
                lines.RemoveAt(lines.Count - 1);
            }
        }

        /// <summary>
        /// An unknown name and a missing table both give 0, so callers can treat 0 as off.
        /// </summary>
        public static int GetCheat(string cheat)
        {
            if (cheats == null)
                return 0;
            int val = 0;
            cheats.TryGetValue(cheat, out val);
            return val;
        }

        /// <summary>
        /// A name not listed yet is added. The OnCheat event fires only while the table exists.
        /// </summary>
        public static void SetCheat(string cheat, int value)
        {
            if (cheats == null)
                return;
            cheats[cheat] = value;
            Events.Generic.OnCheat.Invoke(cheat, value);
        }

        public bool CheatExists(string cheat)
        {
            // The lookup is case-sensitive; OnCommand passes the lowered first word.
            return cheats.ContainsKey(cheat);
        }

        public void ListCheats()
        {
            foreach (var c in cheats)
            {
                AddLine(string.Format("{0}: {1}", c.Key, c.Value));
            }
        }

        private void ProcessUnityLoggingValueChange()
        {
            // Removing first leaves at most one subscription however often the mask changes, and
            // removing a handler that was never added has no effect.
            Application.logMessageReceived -= OnUnityLog;
            if (_catchUnityLogging > 0)
            {
                Application.logMessageReceived += OnUnityLog;
            }
        }

        private void OnUnityLog(string condition, string stackTrace, LogType type)
        {
            // When bit 1 is off, a plain log falls into the else branch and matches neither later
            // test, so it is dropped.
            if (type == LogType.Log && (_catchUnityLogging & 1) == 1)
            {
                AddLine(condition);
            }
            else
            {
                // Looks for the first stack frame that mentions a .cs file, to show where the
                // message came from.
                string[] calls = stackTrace.Split('\n');
                string firstCall = "";
                for (int i = 0; i < calls.Length; i++)
                {
                    if (calls[i].Contains(".cs"))
                    {
                        firstCall = calls[i];
                        int start = firstCall.IndexOf("(Mono JIT Code)");
                        // With no marker, or a marker at the very start, the whole frame line is
                        // kept.
                        if (start <= 0)
                        {
                            break;
                        }
                        // Skips the 15-character marker and the one character after it.
                        firstCall = firstCall.Substring(start + 16);

                        break;
                    }
                }

                if (type == LogType.Warning && (_catchUnityLogging & 2) == 2)
                {
                    AddLine("<color=yellow>" + condition + "</color>");
                    if(!string.IsNullOrEmpty(firstCall))
                        AddLine("<color=yellow>" + firstCall + "</color>");
                }
                if ((type == LogType.Error || type == LogType.Assert || type == LogType.Exception) && (_catchUnityLogging & 4) == 4)
                {
                    AddLine("<color=red>" + condition + "</color>");
                    if (!string.IsNullOrEmpty(firstCall))
                        AddLine("<color=red>" + firstCall + "</color>");
                }
            }
        }

        /// <summary>
        /// Collects matching names from every set into the caller's list. A name present in two
        /// sets is added twice.
        /// </summary>
        public void FilterCommandsByName(string name, List<string> buffor)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].FilterCommandsByName(name, buffor);
            }
        }

        /// <summary>
        /// Each set prints its own matches. Sets compare against lowered names, so the keyword must
        /// already be lower case, and an empty keyword lists everything.
        /// </summary>
        public void Help(string keyword)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].HelpInner(keyword);
            }
        }

        public void Search(string keyword)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].SearchInner(keyword);
            }
        }

        public void SearchStartsWith(string keyword)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].SearchStartsWithInner(keyword);
            }
        }
    }
}
