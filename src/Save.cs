/*
 * Records per pool name how many objects were added in the current run and the highest count
 * reached, in a JSON file under the app's persistent data path. Every call reads the whole file,
 * changes it and writes it back, so nothing is kept in memory. Creating the instance zeroes each
 * current count but keeps the highest ones, and GetPoolCounts turns the saved numbers into "name,
 * count" lines with extra headroom.
 */
using System;
using System.Collections.Generic;

namespace Base
{
    public class SavePoolCount : Singleton<SavePoolCount>
    {
        string savingPath;
        public SavePoolCount()
        {
            savingPath = UnityEngine.Application.persistentDataPath + "/savePoolCount.json";
            ClearCurrentCounts();
        }

        private void ClearCurrentCounts()
        {
            if(System.IO.File.Exists(savingPath))
            {
                string saveString = System.IO.File.ReadAllText(savingPath);

                SavedPools loadedFile = UnityEngine.JsonUtility.FromJson<SavedPools>(saveString);

                foreach (var pool in loadedFile.savedPools)
                {
                    pool.currentCount = 0;
                }

                string json = UnityEngine.JsonUtility.ToJson(loadedFile);
                System.IO.File.WriteAllText(savingPath, json);
            }
        }

        public void ChangePoolCount(string name, int additionalCount = 1)
        {
            SavedPools pools = new SavedPools();
            bool poolFound = false;

            if (!System.IO.File.Exists(savingPath))
            {
                pools = new SavedPools();
                // With no file yet, the first pool starts with both counts equal to
                // additionalCount.
                pools.savedPools.Add(new SavedPool(name, additionalCount, additionalCount));
            }
            else
            {
                string saveString = System.IO.File.ReadAllText(savingPath);

                pools = UnityEngine.JsonUtility.FromJson<SavedPools>(saveString);
                foreach (var pool in pools.savedPools)
                {
                    if (pool.name == name)
                    {
                        pool.currentCount += additionalCount;
                        // The highest count only rises; a negative additionalCount lowers
                        // currentCount but leaves highestCount.
                        if(pool.currentCount > pool.highestCount)
                        {
                            pool.highestCount = pool.currentCount;
                        }
                        poolFound = true;
                        break;
                    }
                }

                if(!poolFound)
                {
                    pools.savedPools.Add(new SavedPool(name, additionalCount, additionalCount));
                }
            }

            string json = UnityEngine.JsonUtility.ToJson(pools);
            System.IO.File.WriteAllText(savingPath, json);
        }

        public void GetPoolCounts(int offset, int minimalAdditionalOffset, ref List<string> counts)
        {
            string saveString = null;

            if (System.IO.File.Exists(savingPath))
            {
                saveString = System.IO.File.ReadAllText(savingPath);
            }

            // Without a file, counts is left unchanged.
            if (saveString == null)
                return;

            SavedPools pools = UnityEngine.JsonUtility.FromJson<SavedPools>(saveString);

            foreach (var pool in pools.savedPools)
            {
                // Integer percentage of the current count: offset 20 and currentCount 12 give 2,
                // so the line reads "name, highest + 2"; currentCount 3 gives 0, so
                // minimalAdditionalOffset is used instead.
                int additionalCount = (pool.currentCount * offset) / 100;
                additionalCount = additionalCount > 0 ? additionalCount : minimalAdditionalOffset;
                // Appends to the caller's list without clearing it.
                counts.Add(pool.name + ", " + (pool.highestCount + additionalCount).ToString());
            }
        }

        public void DeletePoolCounts()
        {
            if (System.IO.File.Exists(savingPath))
            {
                System.IO.File.Delete(savingPath);
            }
        }
    }

    [System.Serializable]
    public class SavedPool
    {
        public string name;
        public int currentCount;
        public int highestCount;

        public SavedPool(string poolName, int poolCount, int poolHighestCount)
        {
            this.name = poolName;
            this.currentCount = poolCount;
            this.highestCount = poolHighestCount;
        }
    }

    [System.Serializable]
    public class SavedPools
    {
        public List<SavedPool> savedPools;

        public SavedPools()
        {
            // Starts empty so a new save can take pools right away.
            savedPools = new List<SavedPool>();
        }
    }
}
