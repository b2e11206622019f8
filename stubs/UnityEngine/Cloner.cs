// Stand-in for Unity's Instantiate (Unity is not available here): clones a hierarchy with its components and
// their serialized fields; references into the original hierarchy point into the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                CopyFields(so, copy, new Dictionary<Object, Object>());
                copy.name = so.name + "(Clone)";
                return ScriptableObject.Awaken(copy);
            }
            // A null original throws a NullReferenceException here, unlike Unity, which throws an
            // ArgumentException saying the object to instantiate is null.
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var root = Build(source, map);
            root.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c && c.GetType() != typeof(Transform)) CopyFields(c, pair.Value, map);
            root.transform.SetParent(parent, worldPositionStays);
            if (parent == null) root.sceneRef = SceneManagement.SceneManager.GetActiveScene();
            root.SetActive(source.activeSelf);
            return map[original];
        }

        static GameObject Build(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name);
            go.SetActive(false);
            map[source] = go;
            go.layer = source.layer;
            go.tag = source.tag;
            if (source.transform is RectTransform) go.AddComponent<RectTransform>();
            go.transform.CopyTransform(source.transform);
            map[source.transform] = go.transform;
            foreach (var c in source.components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = go;
                if (c is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
                go.components.Add(copy);
                Host.Added(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children)
            {
                var clone = Build(child.gameObject, map);
                clone.transform.SetParent(go.transform, false);
                clone.SetActive(child.gameObject.activeSelf);
            }
            return go;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (var f in Serializer.Fields(from.GetType())) f.SetValue(to, Copy(f.GetValue(from), map));
        }

        static object Copy(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            var type = value.GetType();
            if (type.IsArray)
            {
                var array = (Array)value;
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Copy(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && type.IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (var item in list) copy.Add(Copy(item, map));
                return copy;
            }
            if (type.Namespace == "UnityEngine" && type.IsValueType) return value;
            var clone = Activator.CreateInstance(type, true);
            CopyFields(value, clone, map);
            return clone;
        }
    }
}
