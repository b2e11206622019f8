using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

namespace Base
{
    public class GameSave : Singleton<GameSave>
    {
        public struct SaveFileInfo
        {
            public string name;
            public bool exists;
            public DateTime saveDate;

            public SaveFileInfo(string name, DateTime saveDate)
            {
                this.name = name;
                this.saveDate = saveDate;

                exists = true;
            }

            public SaveFileInfo(FileInfo fileInfo)
            {
                // For a missing file, name and date are left at their defaults and exists is
                // false.
                exists = fileInfo.Exists;

                if (exists)
                {
                    name = fileInfo.Name;
                    saveDate = fileInfo.LastWriteTime;
                }
                else
                {
                    name = default;
                    saveDate = default;
                }
            }

            public override string ToString()
            {
                return name + ", " + saveDate.ToLongDateString();
            }
        }
        
        private GameSerializer _serializer;
        private GameSaveWorker _worker;

        public static SaveCoroutineDummy CoroutineDummy
        {
            get
            {
                // Created on first use and kept across scene loads, so coroutines survive the
                // scene change that happens during loading.
                if (_coroutineDummy == null)
                {
                    _coroutineDummy = new GameObject().AddComponent<SaveCoroutineDummy>();
                    UnityEngine.Object.DontDestroyOnLoad(_coroutineDummy.gameObject);
                }

                return _coroutineDummy;
            }
        }
        
        private static SaveCoroutineDummy _coroutineDummy;
        
        /// <summary>
        /// Tells whether save is in progress.
        /// </summary>
        public static bool SavePending { get; private set; }
        
        /// <summary>
        /// Tells whether load is in progress.
        /// </summary>
        public static bool LoadPending { get; private set; }

        public static bool SerializerBusy => WaitingForOtherOperation;
        
        public bool IsInitialized => _worker != null;
        
        public GameSave()
        {
            _serializer = new GameSerializerStandalone();
        }
        
        public static string SaveStateFileName => "state";

        public void AssignWorker(GameSaveWorker worker)
        {
            _worker = worker;
        }
        
        /// <summary>
        /// Saves game state for current game instance.
        /// </summary>
        public static void Save(string file, string data, Action onSaveCallback = null)
        {
            // Returns at once. The write happens once the serializer is idle, and the callback
            // runs only on success.
            CoroutineDummy.StartCoroutine(SaveCoroutine(file, data, onSaveCallback));
        }

        /// <summary>
        /// Loads save of game state.
        /// </summary>
        public static void Load(string file, Action<string> onLoadCallback)
        {
            CoroutineDummy.StartCoroutine(LoadCoroutine(file, onLoadCallback));
        }
        
        /// <summary>
        /// Tries to load save of game state. This one doesn't trigger any error when file is missing.
        /// </summary>
        public static void TryLoad(string file, Action<string> onLoadCallback, Action onFailed)
        {
            CoroutineDummy.StartCoroutine(TryLoadCoroutine(file, onLoadCallback, onFailed));
        }

        /// <summary>
        /// Deletes save file.
        /// </summary>
        public static void Delete(string file)
        {
            CoroutineDummy.StartCoroutine(DeleteCoroutine(file));
        }
        
        public static void GetSaveInfo(string file, Action<SaveFileInfo> callback)
        {
            Instance._serializer.GetSaveInfo(file, callback);
        }

        private static IEnumerator SaveCoroutine(string file, string data, Action onSaveCallback = null)
        {
            //All coroutine operations are set as waiting in order to prevent simultaneous use of the save system
            //In such scenarios, game could save to file ID1, and save again to the same file ID1
            while (WaitingForOtherOperation)
            {
                yield return null;
            }

            Instance._serializer.SetSerializationFile(file);

            // On failure the pending flag is cleared and the target file is reset, so the next
            // operation does not inherit it.
            if(!Instance._serializer.Serialize(data, onSaveCallback))
            {
                //If there are errors, cancel save
                SavePending = false;

                Instance._serializer.SetSerializationFile(null);
            }
        }
        
        private static IEnumerator LoadCoroutine(string file, Action<string> onLoadCallback)
        {
            //All coroutine operations are set as waiting in order to prevent simultaneous use of the save system
            //In such scenarios, game could save to file ID1, and save again to the same file ID1
            while (WaitingForOtherOperation)
            {
                yield return null;
            }
            
            Instance._serializer.SetSerializationFile(file);
            
            // On failure the load is abandoned, so the scene-load chain below never reaches
            // OnGameLoaded.
            if(!Instance._serializer.Deserialize(onLoadCallback))
            {
                //If there are errors, cancel load
                LoadPending = false;

                Instance._serializer.SetSerializationFile(null);
            }
        }
        
        private static IEnumerator TryLoadCoroutine(string file, Action<string> onLoadCallback, Action onFailed)
        {
            while (WaitingForOtherOperation)
            {
                yield return null;
            }
            
            Instance._serializer.SetSerializationFile(file);

            Instance._serializer.TryDeserialize(onLoadCallback, onFailed);
        }
        
        private static IEnumerator DeleteCoroutine(string file)
        {
            while (WaitingForOtherOperation)
            {
                yield return null;
            }
            
            Instance._serializer.SetSerializationFile(file);
            
            Instance._serializer.DeleteFile();
        }

        private static bool WaitingForOtherOperation => Instance._serializer.IsBusy || Instance._serializer.IsWorking();

        public static string[] GetSaveFiles()
        {
            return Instance._serializer.GetSaveFiles();
        }

        public void ForceFinish()
        {
            _serializer.ForceStop();
        }

        #region Gamestate

        /// <summary>
        /// Saves game state.
        /// </summary>
        public static void SaveGameState(string file)
        {
            // Set before gathering, so SavePending is already true while containers collect their
            // data. It is cleared in OnGameSaved or on a failed save.
            SavePending = true;
            Instance._worker.GatherData();
            Save(file, Instance._worker.GetRawData(), OnGameSaved);
        }

        /// <summary>
        /// Gets current game state as raw string.
        /// </summary>
        public static string GetSaveRawData()
        {
            Instance._worker.GatherData();
            return Instance._worker.GetRawData();
        }

        /// <summary>
        /// Called by <see cref="ChapterSaveState"/> to set save pending.
        /// </summary>
        public static void SaveChapterStateStarted()
        {
            SavePending = true;
        }
        
        /// <summary>
        /// Called by <see cref="ChapterSaveState"/> after chapter data is saved.
        /// </summary>
        public static void OnChapterSaveFinished()
        {
            SavePending = false;
        }

        /// <summary>
        /// Loads game state.
        /// </summary>
        public static void LoadGameState(string file)
        {
            LoadPending = true;
            // Held statically because only one load can be tracked at a time. A second call before
            // preloading ends overwrites it.
            _fileToLoad = file;

            Events.Scene.OnPreloadFinish += OnGameLoadStarted;
            SceneLoader.StartSceneLoadingDelayed();
        }
        
        /// <summary>
        /// Called by <see cref="ChapterSaveState"/> to signal that chapter load has started.
        /// </summary>
        public static void LoadChapterStateStarted()
        {
            LoadPending = true;
        }
        
        /// <summary>
        /// Called by <see cref="ChapterSaveState"/> after chapter data is loaded and applied.
        /// </summary>
        public static void OnChapterLoadFinished()
        {
            LoadPending = false;
        }

        private static void OnGameSaved()
        {
            SavePending = false;
            
            Debug.Log($"<color=green>Save complete!</color>");

            Events.Generic.SaveState.OnSave.Invoke();
        }
        
        private static string _fileToLoad;

        private static void OnGameLoadStarted()
        {
            // Unsubscribes first, so the handler runs only once per LoadGameState.
            Events.Scene.OnPreloadFinish -= OnGameLoadStarted;

            Load(_fileToLoad, OnGameLoaded);
        }
        
        private static void OnGameLoaded(string data)
        {
            // The saved data must be parsed before the scene is chosen, because the target scene
            // is read from the save.
            Instance._worker.LoadData(data);
            
            Events.Scene.OnLoadPreFinish += OnSceneLoaded;
            SceneLoader.SetSceneToLoadDelayed(Instance._worker.SceneToLoad);
        }
        
        /// <summary>
        /// Called by <see cref="OnGameLoaded"/> after scene load has finished.
        /// </summary>
        private static void OnSceneLoaded()
        {
            // Unsubscribes so a later scene load does not reapply this save.
            Events.Scene.OnLoadPreFinish -= OnSceneLoaded;

            Instance._worker.ApplyLoadedData(OnLoadDataApplied);
        }
        
        /// <summary>
        /// Called by <see cref="OnSceneLoaded"/> after all containers finished loading.
        /// </summary>
        private static void OnLoadDataApplied()
        {
            // Cleared only after every container's SetData coroutine has finished.
            LoadPending = false;
            
            Debug.Log($"<color=green>Load complete!</color>");
            Events.Generic.SaveState.OnLoad.Invoke();
        }

        /// <summary>
        /// Returns additional info about progress contained in save that should be displayed to player.
        /// </summary>
        public static string GetSaveHeader(string rawData)
        {
            return Instance._worker.GetSaveHeader(rawData);
        }

        #endregion
    }
    
}
