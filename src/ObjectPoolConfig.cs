/*
 * Project asset listing named pool setups, each with a prefab, a starting size and whether it is
 * built when the scene starts; pool code looks setups up by name or asks for those marked to build
 * at start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    [CreateAssetMenu(fileName = "ObjectPoolConfig", menuName = "Singleton/ObjectPoolConfig")]
    public class ObjectPoolConfig : ScriptableSingleton<ObjectPoolConfig>
    {
        [SerializeField] ObjectPoolConfigInstance[] configs = new ObjectPoolConfigInstance[0];

        public ObjectPoolConfigInstance GetConfigWithName(string name)
        {
            // With repeated names the first entry wins; an unknown name gives null.
            for (int i = 0; i < configs.Length; i++)
            {
                if (configs[i].name == name)
                    return configs[i];
            }

            return null;
        }

        public List<ObjectPoolConfigInstance> GetInstancesToInitializeAtStart()
        {
            // A new list is built on each call, in the order of the configs array.
            List<ObjectPoolConfigInstance> instances = new List<ObjectPoolConfigInstance>();
            for(int i=0; i<configs.Length; i++)
            {
                if (configs[i].initializeAtStart)
                    instances.Add(configs[i]);
            }

            return instances;
        }
    }

    [Serializable]
    public class ObjectPoolConfigInstance : IComparable
    {
        public string               name;                                // unique identifier
        public GameObject           prefab;                             // the prefab to be spawned
        public int                  initialCount;                      // initial amount of objects in a pool
        public bool                 initializeAtStart = false;        // initialize objects after loading at the scene start

        public int CompareTo(object obj)
        {
            // A null or non-config argument ranks this entry higher by returning 1; otherwise
            // entries order by name through string.CompareTo.
            ObjectPoolConfigInstance other = obj as ObjectPoolConfigInstance;
            if (other == null)
            {
                return 1; //current instance is greater than a null other
            }

            return name.CompareTo(other.name);
        }
    }
}
