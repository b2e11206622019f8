// Stand-in for Unity's Resources, TextAsset, ScriptableObject and JsonUtility (Unity is not available here).
// Resources/ beside the program: text files are TextAssets; a .asset file is a ScriptableObject (or a blank
// placeholder of another asset type, such as a Sprite) written as JSON with "$type" (its class's full name) and its
// serialized fields, a reference to another asset given by its path.
// A .prefab file is a GameObject asset written as JSON: {"name", "active" (default true), "components": [{"$type",
// serialized fields...}], "children": [same form]}; a reference to a part of the same prefab is {"path": the names
// from the prefab's root down to the object, separated by '/', "" for the root}, giving that object or its
// component of the field's type, or of the class that its "$type" names (for a field of type Object). It is kept in
// no scene (Awake runs only on its Instantiate clones).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; }
        public byte[] bytes { get; }

        public TextAsset(string text) : this(System.Text.Encoding.UTF8.GetBytes(text)) { }

        internal TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
            text = System.Text.Encoding.UTF8.GetString(bytes);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type) => Awaken((ScriptableObject)Activator.CreateInstance(type, true));

        internal static ScriptableObject Awaken(ScriptableObject so)
        {
            Host.Message(so.GetType(), "Awake")?.Invoke(so, null);
            Host.Message(so.GetType(), "OnEnable")?.Invoke(so, null);
            return so;
        }
    }

    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".tsv", ".csv", ".json", ".bytes" };
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type type)
        {
            path = path.Replace('\\', '/');
            if (loaded.TryGetValue(path + "|" + type, out var cached) && cached) return cached;
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir))
            {
                if (!string.Equals(Path.GetFileNameWithoutExtension(file), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase)) continue;
                string ext = Path.GetExtension(file).ToLowerInvariant();
                Object result = null;
                if (textExtensions.Contains(ext) && type.IsAssignableFrom(typeof(TextAsset))) result = new TextAsset(File.ReadAllBytes(file));
                else if (ext == ".asset") result = LoadAsset(file);
                else if (ext == ".prefab") result = LoadPrefab(JsonNode.Parse(File.ReadAllText(file)).AsObject(), PrefabHolder());
                if (result != null && type.IsInstanceOfType(result))
                {
                    result.name = Path.GetFileName(path);
                    return loaded[path + "|" + type] = result;
                }
            }
            return null;
        }

        static Object LoadAsset(string file)
        {
            var json = JsonNode.Parse(File.ReadAllText(file)).AsObject();
            var type = TypeNamed((string)json["$type"]);
            if (type == null) return null;
            var asset = (Object)Activator.CreateInstance(type, true);
            Serializer.Read(json, asset, (node, t) => node is JsonValue v && v.TryGetValue(out string p) ? Load(p, t) : null);
            return asset is ScriptableObject so ? ScriptableObject.Awaken(so) : asset;
        }

        /// <summary>An inactive parent outside the scenes, so that prefab assets never wake and are never found.</summary>
        static Transform PrefabHolder()
        {
            // The prefab root is parented to this holder, so its transform.parent is not null,
            // while a prefab asset root in Unity has no parent.
            var holder = new GameObject("Prefab");
            holder.SetActive(false);
            Host.Unregister(holder);
            return holder.transform;
        }

        /// <summary>Builds the whole hierarchy first, then reads the components' fields, as they may refer to its parts.</summary>
        static GameObject LoadPrefab(JsonObject json, Transform parent)
        {
            var fields = new List<(Component, JsonObject)>();
            var root = BuildPrefab(json, parent, fields);
            foreach (var (c, node) in fields)
                Serializer.Read(node, c, (n, t) => n is JsonObject part ? PrefabPart(root, part, t)
                    : n is JsonValue v && v.TryGetValue(out string p) ? Load(p, t) : null);
            return root;
        }

        static GameObject BuildPrefab(JsonObject json, Transform parent, List<(Component, JsonObject)> fields)
        {
            var go = new GameObject((string)json["name"] ?? "");
            Host.Unregister(go);
            go.transform.SetParent(parent, false);
            go.SetActive((bool?)json["active"] ?? true);
            foreach (var node in json["components"]?.AsArray() ?? new JsonArray())
            {
                var type = TypeNamed((string)node["$type"]);
                fields.Add((go.GetComponent(type) ?? go.AddComponent(type), node.AsObject()));
            }
            foreach (var child in json["children"]?.AsArray() ?? new JsonArray()) BuildPrefab(child.AsObject(), go.transform, fields);
            return go;
        }

        static Object PrefabPart(GameObject root, JsonObject part, Type type)
        {
            var t = root.transform;
            foreach (string name in ((string)part["path"]).Split('/', StringSplitOptions.RemoveEmptyEntries)) t = t.children.First(c => c.gameObject.name == name);
            if (part["$type"] != null) type = TypeNamed((string)part["$type"]);
            return type == typeof(GameObject) ? t.gameObject : t.GetComponent(type);
        }

        static Type TypeNamed(string name) => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
    }

    public static class JsonUtility
    {
        public static string ToJson(object obj, bool prettyPrint = false)
        {
            var node = Serializer.Write(obj, obj.GetType(), o => new JsonObject { ["instanceID"] = o.GetInstanceID() });
            return node.ToJsonString(new System.Text.Json.JsonSerializerOptions(System.Text.Json.JsonSerializerOptions.Default) { WriteIndented = prettyPrint });
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            // Any type is created here, including ones derived from UnityEngine.Object; Unity's
            // FromJson rejects MonoBehaviour and ScriptableObject types with an exception.
            object obj = Activator.CreateInstance(type, true);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
            => Serializer.Read(JsonNode.Parse(json).AsObject(), objectToOverwrite, (node, t) => null);
    }

    /// <summary>Unity's serialization rules: public or [SerializeField] instance fields of serializable types.</summary>
    internal static class Serializer
    {
        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(ScriptableObject), typeof(Transform), typeof(object) };

        /// <summary>The serialized fields, base class first; a stand-in type's own state counts as serialized.</summary>
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && !engineBases.Contains(t); t = t.BaseType) chain.Insert(0, t);
            return chain.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.DeclaringType.Assembly == typeof(Object).Assembly)
                    && !f.IsNotSerialized && !f.IsInitOnly && IsSerializable(f.FieldType));
        }

        internal static bool IsSerializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType()) && !t.GetElementType().IsArray;
            // A nested list, or a list of arrays, passes here; Unity serializes no nested
            // container type and skips such fields.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.Namespace == "UnityEngine" && t.IsValueType)
                || (t.IsSerializable && !t.IsAbstract && !t.IsGenericTypeDefinition && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly);
        }

        static bool IsUnityValue(Type t) => t.Namespace == "UnityEngine" && t.IsValueType && !t.IsEnum;

        internal static JsonNode Write(object value, Type type, Func<Object, JsonNode> objectRef)
        {
            if (typeof(Object).IsAssignableFrom(type)) return value is Object o && o ? objectRef(o) : null;
            if (type == typeof(string)) return JsonValue.Create((string)value ?? "");
            if (type.IsEnum) return JsonValue.Create(Convert.ToInt64(value));
            if (type.IsPrimitive) return JsonValue.Create(value);
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var array = new JsonArray();
                if (value != null) foreach (var item in (IList)value) array.Add(Write(item, element, objectRef));
                return array;
            }
            value ??= Activator.CreateInstance(type, true);
            var obj = new JsonObject();
            var fields = IsUnityValue(type) ? type.GetFields(BindingFlags.Instance | BindingFlags.Public) : Fields(type);
            foreach (var f in fields) obj[f.Name] = Write(f.GetValue(value), f.FieldType, objectRef);
            return obj;
        }

        internal static object Read(JsonNode node, Type type, object existing, Func<JsonNode, Type, Object> resolve)
        {
            if (typeof(Object).IsAssignableFrom(type)) return resolve(node, type);
            if (node == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return (string)node;
            if (type.IsEnum) return Enum.ToObject(type, node.GetValue<long>());
            if (type == typeof(bool)) return node.GetValueKind() == System.Text.Json.JsonValueKind.Number ? node.GetValue<int>() != 0 : node.GetValue<bool>();
            if (type.IsPrimitive) return Convert.ChangeType(node.GetValue<double>(), type);
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = node.AsArray().Select(n => Read(n, element, null, resolve)).ToList();
                IList list = type.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++)
                    if (type.IsArray) list[i] = items[i]; else list.Add(items[i]);
                return list;
            }
            // Like Unity, a serializable class without a parameterless constructor is created without running one.
            object target = existing ?? (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type));
            Read(node.AsObject(), target, resolve);
            return target;
        }

        internal static void Read(JsonObject json, object target, Func<JsonNode, Type, Object> resolve)
        {
            var type = target.GetType();
            var fields = IsUnityValue(type) ? type.GetFields(BindingFlags.Instance | BindingFlags.Public) : Fields(type);
            foreach (var f in fields)
                if (json.TryGetPropertyValue(f.Name, out var node))
                    f.SetValue(target, Read(node, f.FieldType, f.FieldType.IsValueType ? null : f.GetValue(target), resolve));
        }
    }
}
