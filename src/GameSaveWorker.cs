using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public abstract class GameSaveWorker
    {
        protected List<IGameSaveContainer> Containers { get; private set; } = new List<IGameSaveContainer>();

        public string SceneToLoad { get; private set; }

        private List<ContainerLoader> _loaders = new List<ContainerLoader>();
        private Action _onLoadedDataAppliedCallback;
        
        /// <summary>
        /// Gathers all necessary save data from game.
        /// </summary>
        public void GatherData()
        {
            foreach (var container in Containers)
            {
                container.GatherData();
            }
        }

        /// <summary>
        /// Prepares worker to apply currently loaded data (after <see cref="LoadData"/>).
        /// </summary>
        public void LoadData(string rawData)
        {
            // Replaces all current containers with those built from the save.
            Containers.Clear();
            SceneToLoad = DeserializeContainers(rawData, Containers);
        }

        public string DeserializeContainers(string rawData, List<IGameSaveContainer> containers)
        {
            var package = JsonUtility.FromJson(rawData, typeof(GameSaveSerializationPackage)) as GameSaveSerializationPackage;

            foreach (var containerData in package.containerData)
            {
                // The type string is "Full.Name,FirstNamespaceSegment" (see ContainerRawData), so
                // each container type must live in an assembly named after its first namespace
                // segment, or in no namespace. Each type also needs a parameterless constructor.
                var container = Activator.CreateInstance(Type.GetType(containerData.type)) as IGameSaveContainer;
                container.SetRawData(containerData.jsonData);

                AddContainer(container, containers);
            }
            
            return package.sceneToLoad;
        }

        /// <summary>
        /// Applies currently loaded save data.
        /// </summary>
        public void ApplyLoadedData(Action onDataApplied)
        {
            _onLoadedDataAppliedCallback = onDataApplied;
            GameSave.CoroutineDummy.StartCoroutine(ApplyLoadedData_Inner());
        }
        
        protected void AddContainer(IGameSaveContainer container, List<IGameSaveContainer> containers = null)
        {
            containers ??= Containers;
            container.AssignWorkerParent(this);
            containers.Add(container);
        }

        /// <summary>
        /// Runs loaders to restore features of all added containers according to deserialized data (after <see cref="LoadData"/>).
        /// </summary>
        private IEnumerator ApplyLoadedData_Inner()
        {
            //All containers are started loading
            foreach (var container in Containers)
            {
                // All containers start loading together. Their order of completion is not defined.
                var loading = new ContainerLoader(container.SetData());
                loading.Run();

                _loaders.Add(loading);
            }

            //Wait for all containers to complete loading
            while (_loaders.Count > 0)
            {
                // The index is stepped back after each removal so no loader is skipped.
                for (int i = 0; i < _loaders.Count; i++)
                {
                    if (!_loaders[i].IsLoading())
                    {
                        _loaders.RemoveAt(i);
                        i--;
                    }
                }

                yield return null;
            }
            
            if(_onLoadedDataAppliedCallback != null)
            {
                _onLoadedDataAppliedCallback();
            }

            _onLoadedDataAppliedCallback = null;
            
            yield break;
        }
        
        
        /// <summary>
        /// Gets serialized raw data to save.
        /// </summary>
        public string GetRawData()
        {
            // Each container is stored with its type name so that LoadData can recreate it.
            ContainerRawData[] wrappers = new ContainerRawData[Containers.Count];

            for (int i = 0; i < Containers.Count; i++)
            {
                wrappers[i] = new ContainerRawData(Containers[i].GetRawData(), Containers[i].GetType());
            }

            var sceneName = SceneLoader.CurrentScene;

            return JsonUtility.ToJson(new GameSaveSerializationPackage()
            {
                saveVersion = 1,
                gameVersion = 1,
                sceneToLoad = sceneName,
                saveHeader = GetSaveHeader(),
                containerData = wrappers
            });
        }

        /// <summary>
        /// Returns additional data to display at saves.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetSaveHeader()
        {
            return "";
        }
        
        /// <summary>
        /// Returns container of type T from added <see cref="Containers"/> by finding compatible type.
        /// </summary>
        public T FindContainer<T>() where T : class, IGameSaveContainer
        {
            for (int i = 0; i < Containers.Count; i++)
            {
                if (Containers[i] is T)
                {
                    return (Containers[i] as T);
                }
            }

            return default;
        }

        /// <summary>
        /// Returns additional data for current save.
        /// </summary>
        public string GetSaveHeader(string rawData)
        {
            var package = JsonUtility.FromJson(rawData, typeof(GameSaveSerializationPackage)) as GameSaveSerializationPackage;
            
            return package.saveHeader;
        }

        [Serializable]
        private class GameSaveSerializationPackage
        {
            public int saveVersion;
            public int gameVersion;
            public string sceneToLoad;
            public string saveHeader;
            public ContainerRawData[] containerData;
        }

        [Serializable]
        private class ContainerRawData
        {
            public string jsonData;
            public string type;

            public ContainerRawData(string data, Type type)
            {
                jsonData = data;
                var typeStr = type.ToString();
                // Takes the text before the first dot as the assembly name. For example,
                // "Base.Foo" becomes "Base.Foo,Base". A type in no namespace takes its own
                // assembly's name.
                var libStr = typeStr.Contains(".") ? typeStr.Substring(0, typeStr.IndexOf(".")) : type.Assembly.GetName().Name;
                typeStr = typeStr + "," + libStr;

                this.type = typeStr;
            }
        }

        private class ContainerLoader
        {
            private IEnumerator _loadOperation;

            private bool _loading;

            public ContainerLoader(IEnumerator loadOperation)
            {
                _loadOperation = loadOperation;
            }

            public void Run()
            {
                _loading = true;
                GameSave.CoroutineDummy.StartCoroutine(LoadingOperation());
            }

            private IEnumerator LoadingOperation()
            {
                // The wrapper waits for the container's coroutine so it can mark itself as done.
                yield return GameSave.CoroutineDummy.StartCoroutine(_loadOperation);

                _loading = false;
            }

            public bool IsLoading()
            {
                return _loading;
            }
        }
    }
}
