/*
 * Defines console commands as non-public methods marked with DebugCommand, found by reflection on
 * this class and any subclass, keyed by lower-cased name and sorted so overloads sit together.
 * InvokeCommand matches a split line by name and argument count, and counts the current selection
 * as one argument for commands that need it. It then builds an object array, with the selected
 * object first where needed and the typed words as strings, and invokes the method. Commands parse
 * their strings with GetIntValue, GetFloatValue and GetBoolValue; the s, n, b and p prefixes on
 * parameter names only label them for help output. Macros are lists of command lines in
 * PlayerPrefs, and a separate key holds the list of macro names.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;

using FMODUnity;

namespace Base
{
    public class DebugConsoleCommands
    {
        /// <summary>
        /// There is one entry per method, so overloads give several entries with the same name.
        /// </summary>
        private struct CommandInstance
        {
            /// <summary>
            /// Lower-cased method name, compared with the lowered first typed word.
            /// </summary>
            public string name;
            public MethodInfo method;
            public string info;
            public bool requiresSelection;
            /// <summary>
            /// Counts every method parameter, including the selection slot, so MoveTo has 4.
            /// </summary>
            public int requiredArgsCount;
            /// <summary>
            /// Lower-case name followed by the names of the string parameters only, e.g. "moveto"
            /// style entries read "moveto nX nY nZ". Printed as a suggestion when the argument
            /// count does not match.
            /// </summary>
            public string header;
            /// <summary>
            /// True when the method's only parameter is named with the prefix "param". Such a
            /// command accepts any number of words, merged into one string.
            /// </summary>
            public bool isParamArgument;
        }

        /// <summary>
        /// Sorted by name in the constructor. The listing methods skip repeats by comparing each
        /// entry with its neighbour, which relies on that order.
        /// </summary>
        private List<CommandInstance> _commands;
        protected DebugConsole _console;

        /// <summary>
        /// With an empty keyword, each name is listed once, and overloads after the first of a run
        /// are skipped. Otherwise the name and info are printed once, plus one parameter line for
        /// every overload.
        /// </summary>
        public void HelpInner(string keyword)
        {
            int i;
            if (string.IsNullOrEmpty(keyword))
            {
                for (i = 0; i < _commands.Count; i++)
                {
                    if (i > 0 && _commands[i - 1].name == _commands[i].name)
                        continue;
                    // Shows the method's own casing and the info of the first overload in the run.
                    _console.AddLine(string.Format("{0} ({1})", _commands[i].method.Name, _commands[i].info));
                }
                return;
            }

            bool foundKeyword = false;
            for (i = 0; i < _commands.Count; i++)
            {
                // Exact match against the lower-cased name. Help lower-cases the keyword before
                // calling this.
                if (_commands[i].name != keyword)
                {
                    continue;
                }

                if (!foundKeyword)
                {
                    _console.AddLine(string.Format("Command {0}", _commands[i].name));
                    _console.AddLine(_commands[i].info);
                    foundKeyword = true;
                }

                // Lists every parameter, including a selection one, so the p-slot appears here
                // even though it is never typed.
                ParameterInfo[] pars = _commands[i].method.GetParameters();
                if (pars != null && pars.Length > 0)
                {
                    string line = "Parameters: ";
                    for (int p = 0; p < pars.Length; p++)
                    {
                        line += pars[p].Name + " ";
                    }
                    _console.AddLine(line);
                }
                else
                {
                    _console.AddLine("Parameters: none");
                }
            }
        }

        public void SearchInner(string keyword)
        {
            for (int i = 0; i < _commands.Count; i++)
            {
                // Substring test against the lowered names, printing one line per name.
                if (_commands[i].name.Contains(keyword))
                {
                    if (i > 0 && _commands[i - 1].name == _commands[i].name)
                    {
                        continue;
                    }
                    _console.AddLine(string.Format("{0} ({1})", _commands[i].method.Name, _commands[i].info));
                }
            }
        }

        public void SearchStartsWithInner(string keyword)
        {
            for (int i = 0; i < _commands.Count; i++)
            {
                // Prefix test against the lowered names, printing one line per name.
                if (_commands[i].name.StartsWith(keyword))
                {
                    if (i > 0 && _commands[i - 1].name == _commands[i].name)
                    {
                        continue;
                    }
                    _console.AddLine(string.Format("{0} ({1})", _commands[i].method.Name, _commands[i].info));
                }
            }
        }

        [DebugCommand("Explains how a method works or lists methods, if none given", false)]
        private void Help()
        {
            _console.AddLine("<color=yellow>To use any command write its name and all parameters, separated with spaces)</color>");
            _console.AddLine("Each parameter is marked with a letter that notes its type (e.g. sMethod for other command Help is a string:");
            _console.AddLine("s - means the value is a string, or a text");
            _console.AddLine("n - means the value must be a number, positive or negative, decimal separated by either a . or ,");
            _console.AddLine("b - means the value is a boolean, true or false. Accepts values: 0, 1, Y, N, y, n, true, false, TRUE, FALSE");
            _console.AddLine("t - means the value is a tri-state boolean. Accepts values: -1, 0, 1");
            _console.AddLine("p - only used to reference a pointer to the selected object - this command would need a selected object to work");
            _console.AddLine("Available commands:");
            // An empty keyword makes every set list all of its commands.
            _console.Help("");
            _console.AddLine("Use command [Search XXX] to find all commands with XXX in their name - e.g. [search actor] lists all commands relating to actors");
        }

        [DebugCommand("Explains how a method works or lists methods, if none given", false)]
        private void Help(string sMethod)
        {
            // Lowered because HelpInner compares exactly with lowered names.
            _console.Help(sMethod.ToLower());
        }

        [DebugCommand("Lists all commands with name containing search word", false)]
        private void Search(string sPart)
        {
            _console.Search(sPart.ToLower());
        }

        [DebugCommand("Lists all commands with name starting with search word", false)]
        private void SearchStartsWith(string sPart)
        {
            sPart.ToLower();
            _console.SearchStartsWith(sPart.ToLower());
        }

        [DebugCommand("Clears the console", false)]
        private void Clear()
        {
            _console.Clear();
        }

        [DebugCommand("Changes DebugConsole window size as a percentage of screen height. Default is 33%. Range is 10% - 95%", false)]
        private void SetConsoleSize()
        {
            SetConsoleSize("33");
        }

        [DebugCommand("Changes DebugConsole window size as a percentage of screen height. Default is 33%. Range is 10% - 95%", false)]
        private void SetConsoleSize(string nSize)
        {
            // Unparsable text gives 0, which the clamp raises to 10. For example, "50" sets 0.5 of
            // screen height, and "200" sets 0.95.
            int percent = Mathf.Clamp(GetIntValue(nSize), 10, 95);
            _console.WindowSize = percent * 0.01f;
        }

        [DebugCommand("Changes cap of lines cached by the console. 100 is the minimum.", false)]
        private void SetLinesCap(string nCap)
        {
            // For example, "20" becomes 100 and "5000" stays 5000. Unparsable text gives 0, so it
            // also becomes 100.
            int cap = Mathf.Max(GetIntValue(nCap), 100);
            _console.SetLineCap(cap);
        }

        [DebugCommand("Switches PP profile to a selected preset", false)]
        private void TestPP(string nIndex)
        {
            // The command stops with a message when no PPTester instance exists.
            if (MonoSingleton<PPTester>.Instance == null)
            {
                _console.AddLine("<color=red>No PP tester found on scene!</color>");
                return;
            }
            MonoSingleton<PPTester>.Instance.SwitchVolume(GetIntValue(nIndex));
        }

        [DebugCommand("Returns a cheat value for specific cheat or all, if not specified", false)]
        private void CheatGet()
        {
            // Prints every cheat with its value, in dictionary order.
            _console.ListCheats();
        }

        [DebugCommand("Returns a cheat value for specific cheat or all, if not specified", false)]
        private void CheatGet(string sCheat)
        {
            // The typed name is echoed as given, but the lookup uses lower case. An unknown cheat
            // shows 0.
            _console.AddLine(string.Format("{0}: {1}", sCheat, DebugConsole.GetCheat(sCheat.ToLower())));
        }

        [DebugCommand("Sets a cheat state to a value", false)]
        private void CheatSet(string sCheat, string nValue)
        {
            // Unparsable values become 0, which turns the cheat off. The name is kept lower-cased,
            // as the console looks a cheat typed alone up in lower case.
            int value = GetIntValue(nValue);
            DebugConsole.SetCheat(sCheat.ToLower(), value);
        }

        [DebugCommand("Sets an in-game timescale to a specified value", false)]
        private void TimeSetScale(string nValue)
        {
            // Text that is not a number makes GetFloatValue throw, and the scale is then left
            // unchanged.
            Time.timeScale = GetFloatValue(nValue);
            _console.AddLine(string.Format("TimeScale set to {0}", Time.timeScale));
        }

        [DebugCommand("Writes current in-game timescale on the console", false)]
        private void TimeShowScale()
        {
            _console.AddLine(string.Format("Current timescale is {0}", Time.timeScale));
        }

        [DebugCommand("Shows name, components and parent of the selected object", true)]
        private void GetInfo(GameObject pSelected)
        {
            // An object without a parent shows "None". Component type names follow, one per line.
            _console.AddLine(string.Format("Name: {0}, Parent: {1}", pSelected.name, pSelected.transform.parent == null ? "None" : pSelected.transform.parent.name));
            var comps = pSelected.GetComponents<Component>();
            for (int i = 0; i < comps.Length; i++)
            {
                _console.AddLine(comps[i].GetType().ToString());
            }
        }

        [DebugCommand("Toggles the selected game object on or off", true)]
        private void Toggle(GameObject pSelected)
        {
            // The object stays selected after it is deactivated, so the same command can turn it
            // back on.
            pSelected.SetActive(!pSelected.activeSelf);
        }

        [DebugCommand("Toggles the selected game object on or off", true)]
        private void Toggle(GameObject pSelected, string bState)
        {
            // Any text other than the accepted true words deactivates the object.
            pSelected.SetActive(GetBoolValue(bState));
        }

        [DebugCommand("Toggles the selected renderers on or off", true)]
        private void ToggleRenderer(GameObject pSelected)
        {
            // GetComponentsInChildren without includeInactive skips renderers on inactive
            // children, so those are not changed.
            Renderer[] rs = pSelected.GetComponentsInChildren<Renderer>();
            foreach (var r in rs)
            {
                // Each renderer is flipped on its own, so a mix of on and off stays mixed.
                r.enabled = !r.enabled;
            }
        }

        [DebugCommand("Toggles the selected renderers on or off", true)]
        private void ToggleRenderer(GameObject pSelected, string bState)
        {
            Renderer[] rs = pSelected.GetComponentsInChildren<Renderer>();
            foreach (var r in rs)
            {
                r.enabled = GetBoolValue(bState);
            }
        }

        [DebugCommand("Moves the selected object by a vector", true)]
        private void MoveRelative(GameObject pSelected, string nX, string nY, string nZ)
        {
            float x = GetFloatValue(nX);
            float y = GetFloatValue(nY);
            float z = GetFloatValue(nZ);
            // Offsets the world position by the parsed vector. Each part must parse, or
            // GetFloatValue throws before the move.
            pSelected.transform.position += new Vector3(x, y, z);
        }

        [DebugCommand("Moves the selected object to an absolute position", true)]
        private void MoveTo(GameObject pSelected, string nX, string nY, string nZ)
        {
            float x = GetFloatValue(nX);
            float y = GetFloatValue(nY);
            float z = GetFloatValue(nZ);
            pSelected.transform.position = new Vector3(x, y, z);
        }


        [DebugCommand("Spawns a primitive object on the ground in the middle of the screen. Can spawn: Cube, Sphere, Capsule, Cyllinder, Quad, Plane. Default is Cube", false)]
        private void SpawnPrimitive()
        {
            SpawnPrimitive("Cube");
        }

        [DebugCommand("Spawns a primitive object on the ground in the middle of the screen. Can spawn: Cube, Sphere, Capsule, Cyllinder, Quad, Plane. Default is Cube", false)]
        private void SpawnPrimitive(string sType)
        {
            //ray - ground
            RaycastHit[] hits = ObjectPool.hitsPool;
            // Aims from the centre of the screen. Integer division drops the half pixel on odd
            // sizes.
            int hitsCount = Physics.RaycastNonAlloc(_console.GameCamera.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2)), hits, 200);

            //calc spawn pos
            Vector3 spawnPos = Vector3.zero;
            bool spawnFound = false;
            // If several terrain colliders are hit, the last one in the unordered results wins.
            for (int i = 0; i < hitsCount; i++)
            {
                if (hits[i].collider is TerrainCollider)
                {
                    // Spawns one unit above the hit point.
                    spawnPos = hits[i].point + Vector3.up;
                    spawnFound = true;
                }
            }

            if (!spawnFound)
            {
                _console.AddLine("No terrain found to spawn");
                return;
            }

            //decide what to spawn
            var primitive = PrimitiveType.Cube;
            // Names are matched exactly and case-sensitively. Anything else, including the
            // parameterless call's "Cube", keeps the cube.
            switch (sType)
            {
                case "Sphere":
                    primitive = PrimitiveType.Sphere;
                    break;
                case "Cyllinder":
                    primitive = PrimitiveType.Cylinder;
                    break;
                case "Quad":
                    primitive = PrimitiveType.Quad;
                    break;
                case "Plane":
                    primitive = PrimitiveType.Plane;
                    break;
                case "Capsule":
                    primitive = PrimitiveType.Capsule;
                    break;
            }

            GameObject go = GameObject.CreatePrimitive(primitive);
            go.transform.position = spawnPos;
        }

        [DebugCommand("Snaps a High-Res screenshot and saves it to streaming assets", false)]
        private void ScreenShot(string nScale)
        {
            // Commands are typed while the console is open, so this Toggle closes it and
            // re-enables player input. With _enabled false, OnGUI stops drawing the console.
            _console.Toggle();
            // The file name carries the local date and time, so later shots do not overwrite
            // earlier ones taken in a different second.
            string filename = Application.streamingAssetsPath + "/Screenshot_" + System.DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss") + ".png";
            // The scale is a whole-number supersize factor; unparsable text gives 0.
            ScreenCapture.CaptureScreenshot(filename, GetIntValue(nScale));
            _console.AddLine("Screenshot saved as " + filename);
        }

        [DebugCommand("Turns Unity logging on", false)]
        private void ToggleUnityLoggingOn()
        {
            // "1" for all three flags gives mask 7, which catches logs, warnings and errors.
            ToggleUnityLogging("1", "1", "1");
        }

        [DebugCommand("Turns Unity logging off", false)]
        private void ToggleUnityLoggingOff()
        {
            // Mask 0 unhooks the Unity log callback entirely.
            ToggleUnityLogging("0", "0", "0");
        }

        [DebugCommand("Turns Unity logging on/off", false)]
        private void ToggleUnityLogging(string bLog, string bWarning, string bError)
        {
            int total = 0;
            if (GetBoolValue(bLog)) total++;
            if (GetBoolValue(bWarning)) total += 2;
            // Builds the bit mask; for example, "1 0 y" gives 1 + 4 = 5, which catches plain logs
            // and errors.
            if (GetBoolValue(bError)) total += 4;

            // Goes through the property, so the mask is saved to PlayerPrefs and the callback is
            // re-hooked.
            _console.CatchUnityLogging = total;
        }

        [DebugCommand("Loads a selected language", false)]
        private void LoadLanguage(string sLanguage)
        {
            bool loaded = Singleton<GameData>.Instance.LoadLanguage(sLanguage);
            // Reports only the bool that LoadLanguage returned.
            if (loaded)
                _console.AddLine("Language " + sLanguage + " successfully loaded");
            else
                _console.AddLine("Language " + sLanguage + " not found. Loading default = " + GameData.DEFAULT_LANGUAGE);
        }

        [DebugCommand("Reads some value from the tsvs", false)]
        private void GetData(string sheet, string key, string entry)
        {
            var data = Singleton<GameData>.Instance[sheet][key];
            var cell = data.GetCell(entry);
            // No values print "???", one value prints alone, and several are joined with commas,
            // as in "a, b, c".
            string fullLine = cell.Length == 0 ? "???" :
                cell.Length == 1 ? cell[0] : cell.Aggregate((string current, string next) => { return current += ", " + next; });
            _console.AddLine(sheet + "[" + key + "][" + entry + "] = " + fullLine);
        }

        [DebugCommand("Lists all available languages", false)]
        private void ListLanguages()
        {
            GameDataConfig config = Resources.Load("GameDataConfig") as GameDataConfig;
            _console.AddLine("Available languages:");
            // Prints each sheet name listed in the lockit config of the GameDataConfig resource.
            foreach (var sheet in config.lockitConfig.SheetNames)
            {
                _console.AddLine(sheet);
            }
        }

        [DebugCommand("Resets default macros", false)]
        private void ResetDefaultMacros()
        {
            // DeleteAll wipes every PlayerPrefs key. That includes saved macros, the macro name
            // list and the stored logging mask, not just defaults. Subclasses then write their
            // default macros again.
            PlayerPrefs.DeleteAll();
            _console.InitializeDefaultMacros();
        }

        [DebugCommand("Loads a scene with simple loader", false)]
        private void LoadScene(string sName)
        {
            // Passes the name straight to SceneLoader.LoadSceneSimple. A finished load then resets
            // the cheat table.
            SceneLoader.LoadSceneSimple(sName);
        }

        [DebugCommand("Unlocks title-specific achievement", false)]
        private void UnlockAchievement(string sName)
        {
            AchievementManager.UnlockAchievement(sName);
        }

        /// <summary>
        /// Macros are stored in PlayerPrefs under their lower-case name as commands joined by '_'. A
        /// missing key gives an empty list.
        /// </summary>
        private List<string> LoadMacro(string name)
        {
            if (PlayerPrefs.HasKey(name))
            {
                // MAdd turns every '_' in a command into a space, so splitting on '_' recovers
                // whole commands.
                return new List<string>(PlayerPrefs.GetString(name).Split('_'));
            }
            return new List<string>();
        }

        private void SaveMacro(string name, List<string> commands)
        {
            string all = "";
            for (int i = 0; i < commands.Count; i++)
            {
                // Joins with '_' and adds no trailing separator, so ["clear", "help"] is stored as
                // "clear_help".
                all += commands[i] + (i < commands.Count - 1 ? "_" : "");
            }
            PlayerPrefs.SetString(name, all);

            // A missing key gives an empty string, which the test below turns into a one-name
            // list.
            string names = PlayerPrefs.GetString("MacroNames");
            // Compares whole names, so a new name contained in an existing one (e.g. "a" when "ab"
            // exists) is still registered in the list.
            if (!names.Split('_').Contains(name))
            {
                // Appends with '_'; for example, "a_b" plus "c" becomes "a_b_c".
                PlayerPrefs.SetString("MacroNames", string.IsNullOrEmpty(names) ? name : (names + "_" + name));
            }
        }

        private void DeleteMacro(string name)
        {
            if (PlayerPrefs.HasKey(name))
            {
                PlayerPrefs.DeleteKey(name);
            }

            string names = PlayerPrefs.GetString("MacroNames");
            // Contains is a substring test; the branches below narrow it to whole names.
            if (names.Contains(name))
            {
                if (names == name)
                {
                    // The deleted macro was the only name, so the whole list key is removed.
                    PlayerPrefs.DeleteKey("MacroNames");
                }
                else if (names.StartsWith(name + "_"))
                {
                    // For example, deleting "a" from "a_b_c" leaves "b_c".
                    PlayerPrefs.SetString("MacroNames", names.Substring(name.Length + 1));
                }
                else
                {
                    // Removes the whole name only, so a longer name such as "ab" stays when
                    // deleting "a".
                    PlayerPrefs.SetString("MacroNames", string.Join("_", names.Split('_').Where(n => n != name)));
                }
            }
        }

        [DebugCommand("Invokes a saved macro", false)]
        private void M(string sMacro)
        {
            // Each stored line runs through OnCommand as if typed, echo included, so a macro can
            // call commands, cheats or other macros.
            List<string> commands = LoadMacro(sMacro.ToLower());
            for (int i = 0; i < commands.Count; i++)
            {
                _console.OnCommand(commands[i]);
            }
        }

        [DebugCommand("Adds a command to a macro keyword. Command's parameters must be separated with '_'", false)]
        private void MAdd(string sMacro, string sCommand)
        {
            // Kept under the lower-cased name, as the console looks a macro typed alone up in lower
            // case.
            sMacro = sMacro.ToLower();
            List<string> commands = LoadMacro(sMacro);
            // Underscores stand for spaces. For example, "MAdd warp moveto_0_10_0" stores "moveto
            // 0 10 0" under "warp".
            commands.Add(sCommand.Replace("_", " "));
            SaveMacro(sMacro, commands);
        }

        [DebugCommand("Deletes a macro keyword", false)]
        private void MRem(string sMacro)
        {
            // Lowered so it matches the key MAdd saved.
            DeleteMacro(sMacro.ToLower());
        }

        [DebugCommand("Lists all saved macros", false)]
        private void MList()
        {
            string names = PlayerPrefs.GetString("MacroNames");
            if (string.IsNullOrEmpty(names))
            {
                _console.AddLine("No macros found");
                return;
            }

            // Each name is printed with a ">>" prefix, followed by its stored commands one per
            // line.
            string[] splitNames = names.Split('_');
            for (int i = 0; i < splitNames.Length; i++)
            {
                _console.AddLine(">> " + splitNames[i]);
                List<string> commands = LoadMacro(splitNames[i]);
                for (int j = 0; j < commands.Count; j++)
                {
                    _console.AddLine(commands[j]);
                }
            }
        }

        [DebugCommand("Plays a oneshot sount", false)]
        private void SoundPlay(string sSound)
        {
            // The text is handed directly to FMOD's PlayOneShot as the event path.
            RuntimeManager.PlayOneShot(sSound);
        }

        [DebugCommand("Sets a global parameter", false)]
        private void SoundSetParamGlobal(string sParam, string nValue)
        {
            // The value is parsed as a whole number, so "0.5" gives 0; the continuous variant
            // keeps fractions.
            RuntimeManager.StudioSystem.setParameterByName(sParam, GetIntValue(nValue));
        }

        [DebugCommand("Sets a global continous parameter", false)]
        private void SoundSetParamGlobalContinous(string sParam, string nValue)
        {
            // Commas are accepted as decimal separators, so "0,5" gives 0.5.
            RuntimeManager.StudioSystem.setParameterByName(sParam, GetFloatValue(nValue));
        }

        [DebugCommand("Sets a parameter on a selected emitter", true)]
        private void SoundSetParam(GameObject pSelected, string sParam, string nValue)
        {
            // Searches the object and then its children, taking the first emitter found.
            var emitter = pSelected.GetComponentInChildren<StudioEventEmitter>();
            if (emitter == null)
            {
                _console.AddLine("No FMOD Studio Emitter found on the object or its children");
                return;
            }
            // Uses a whole-number value, as in the global variant; fractional text gives 0.
            emitter.SetParameter(sParam, GetIntValue(nValue));
        }

        [DebugCommand("Sets a continous parameter on a selected emitter", true)]
        private void SoundSetParamContinous(GameObject pSelected, string sParam, string nValue)
        {
            var emitter = pSelected.GetComponentInChildren<StudioEventEmitter>();
            if (emitter == null)
            {
                _console.AddLine("No FMOD Studio Emitter found on the object or its children");
                return;
            }
            emitter.SetParameter(sParam, GetFloatValue(nValue));
        }

        public DebugConsoleCommands(DebugConsole console)
        {
            _console = console; 
            // The initial capacity is only a size hint; any number of commands fits.
            _commands = new List<CommandInstance>(100);
            // Subclass commands are found as well, because GetType() returns the runtime type. Each
            // class up the hierarchy is asked for its own methods, as a base class's private ones
            // are not returned for a subclass.
            List<MethodInfo> methods = new List<MethodInfo>();
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                methods.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)); //all non-public instance methods
            }
            for (int i = 0; i < methods.Count; i++)
            {
                // Methods without the attribute, such as the macro and parsing helpers, are
                // skipped.
                DebugCommandAttribute attribute = methods[i].GetCustomAttribute<DebugCommandAttribute>();
                if (attribute == null)
                {
                    continue;
                }

                string name = methods[i].Name.ToLower();
                ParameterInfo[] parameters = methods[i].GetParameters();
                string header = name;
                for (int j = 0; j < parameters.Length; j++)
                {
                    if (parameters[j].ParameterType == typeof(string))
                    {
                        header += " " + parameters[j].Name;
                    }
                }
                _commands.Add(new CommandInstance() { name = name, method = methods[i], info = attribute.info, requiresSelection = attribute.requiresSelection, requiredArgsCount = parameters.Length, header = header, isParamArgument = parameters.Length == 1 && parameters[0].Name.StartsWith("param") });
            }
            // Sorting groups overloads under one name. List.Sort is not stable, so the order of
            // overloads within a name is not fixed.
            _commands.Sort((CommandInstance c1, CommandInstance c2) => { return c1.name.CompareTo(c2.name); });
        }

        /// <summary>
        /// Returns true whenever the name matches a command here, even if it only printed a hint or
        /// an error, so the console stops looking elsewhere. False means this set has no command
        /// with that name.
        /// </summary>
        public bool InvokeCommand(string[] parameters, object selection = null)
        {
            // Lowered so typed commands are case-insensitive; parameters[0] must exist, which
            // Split always ensures.
            string firstParam = parameters[0].ToLower();
            int passedArgsCount = parameters.Length - 1;
            int foundIndex = -1;
            bool similarNameFound = false;
            for (int i = 0; i < _commands.Count; i++)
            {
                // The selection counts as one argument only for commands that need it. For
                // example, "moveto 1 2 3" with an object selected counts 4, which matches MoveTo.
                int passedArgsCountWithSelection = passedArgsCount;
                if (selection != null && _commands[i].requiresSelection)
                {
                    passedArgsCountWithSelection++;
                }

                if (_commands[i].name == firstParam)
                {
                    similarNameFound = true;
                    // A param command matches on its name alone, whatever the count.
                    if (_commands[i].requiredArgsCount == passedArgsCountWithSelection || _commands[i].isParamArgument)
                    {
                        foundIndex = i;
                        break;
                    }
                }
            }

            if (foundIndex == -1)
            {
                // The name exists but no overload fits. The headers of all overloads are printed
                // as hints, and the line counts as handled.
                if (similarNameFound)
                {
                    _console.AddLine("Did you mean...");
                    for (int i = 0; i < _commands.Count; i++)
                    {
                        if (_commands[i].name == firstParam)
                        {
                            _console.AddLine(_commands[i].header);
                        }
                    }
                    return true;
                }
                return false;
            }

            //found succesfully - execution
            if (_commands[foundIndex].requiresSelection && selection == null)
            {
                _console.AddLine(string.Format("<color=red>Selection required for command {0} and nothing is selected!</color>", parameters[0]));
                return true;
            }

            // The selection slot is never typed, so it is removed from the count the user must
            // supply.
            int necessaryCount = _commands[foundIndex].requiredArgsCount;
            if (_commands[foundIndex].requiresSelection)
                necessaryCount--;
            // Only too few arguments is reported here. A param command typed with no words gives 1
            // > 0.
            if (necessaryCount > passedArgsCount)
            {
                _console.AddLine(string.Format("<color=red>Argument count for {0} incorrect! Given: {1}. Required: {2}</color>", parameters[0], passedArgsCount, _commands[foundIndex].requiredArgsCount));
                return true;
            }

            // Invoked on this instance, so subclass commands run with their own state. An
            // exception thrown by a command comes back wrapped in TargetInvocationException and is
            // not caught here.
            _commands[foundIndex].method.Invoke(this, PrepareCommandArguments(_commands[foundIndex], parameters, selection));
            return true;
        }

        private object[] PrepareCommandArguments(CommandInstance command, string[] parameters, object selection)
        {
            if (command.isParamArgument)
            {
                return PrepareCommandArgumentsParam(command, parameters, selection);
            }
            return PrepareCommandArgumentsSimple(command, parameters, selection);
         }

        private object[] PrepareCommandArgumentsSimple(CommandInstance command, string[] parameters, object selection)
        {
            // For example, MoveTo with an object selected and "moveto 1 2 3" gets [selected, "1",
            // "2", "3"].
            object[] arguments = new object[command.requiredArgsCount];
            for (int par = 0; par < arguments.Length; par++)
            {
                if (command.requiresSelection)
                {
                    if (par == 0)
                    {
                        arguments[par] = selection;
                    }
                    else
                    {
                        // Index par works here because parameters[0] is the command name, and
                        // arguments[0] holds the selection, so the user's arguments line up one for
                        // one.
                        arguments[par] = parameters[par];
                    }
                }
                else
                {
                    //first is the command itself - its omitted
                    arguments[par] = parameters[par + 1];
                }
            }
            return arguments;
        }

        private object[] PrepareCommandArgumentsParam(CommandInstance command, string[] parameters, object selection)
        {
            //method takes a single string argument - paste all parameters together
            object[] arguments = new object[command.requiresSelection? 2 : 1];
            if (command.requiresSelection)
            {
                arguments[0] = selection;
            }
            string merged = "";
            for (int i = 1; i < parameters.Length; i++)
            {
                if (i > 1)
                    merged += " ";
                merged += parameters[i];
            }
            // The merged text always goes in the last slot, after the selection when one is
            // needed.
            arguments[arguments.Length - 1] = merged;
            return arguments;
        }

        /// <summary>
        /// Whole numbers only; empty, fractional or out-of-range text gives 0.
        /// </summary>
        protected int GetIntValue(string input)
        {
            int output = 0;
            int.TryParse(input, out output);
            return output;
        }

        protected float GetFloatValue(string input)
        {
            // Commas become points, so "1,5" and "1.5" both give 1.5 under the invariant culture.
            // Text that is not a number throws FormatException.
            input = input.Replace(',', '.');
            return Convert.ToSingle(input, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected bool GetBoolValue(string input)
        {
            // Case-sensitive: "1", "y", "Y", "true" and "TRUE" are true. Everything else, such as
            // "True" or "yes", is false.
            return input == "1" || input == "y" || input == "Y" || input == "true" || input == "TRUE";
        }

        /// <summary>
        /// Adds each matching name once; the sort keeps equal names adjacent. The input is lowered,
        /// then prefix-matched against the lowered names.
        /// </summary>
        public void FilterCommandsByName(string name, List<string> buffor)
        {
            name = name.ToLower();
            string previous = "";
            for (int i = 0; i < _commands.Count; i++)
            {
                // An overload of the name just seen is skipped, so each name enters the buffer at
                // most once.
                if (_commands[i].name == previous)
                {
                    continue;
                }
                else
                {
                    previous = _commands[i].name;
                }

                if (_commands[i].name.StartsWith(name))
                {
                    buffor.Add(_commands[i].name);
                }
            }
        }
    }
}
