// Stand-in for the Unity engine (UnityEngine): only the members that the plug-in, the example and
// the other stand-ins call. The engine itself cannot run here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A component that lives on a <see cref="GameObject"/>.
    /// </summary>
    public class MonoBehaviour
    {
    }

    /// <summary>
    /// A named object holding components. Every one made is known to the engine, so that the
    /// game's prefabs can be found by name.
    /// </summary>
    public class GameObject
    {
        /// <summary>
        /// Every object made so far, oldest first.
        /// </summary>
        internal static readonly List<GameObject> Made = new List<GameObject>();

        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public string name { get; set; }

        public GameObject(string name)
        {
            this.name = name;
            Made.Add(this);
        }

        /// <summary>
        /// The first component of that type, or null when there is none.
        /// </summary>
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : MonoBehaviour
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds a new component of that type and calls its Awake at once, as the engine does.
        /// </summary>
        public MonoBehaviour AddComponent(Type type)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            components.Add(component);
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(component, null);
            return component;
        }
    }

    /// <summary>
    /// A bundle of prefabs. The stand-in reads a plain-text format: lines beginning with '#' are
    /// comments, and every other line names one prefab and then the component types it carries.
    /// </summary>
    public class AssetBundle
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            var reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }
                var prefab = new GameObject(words[0]);
                foreach (string typeName in words.Skip(1))
                {
                    prefab.AddComponent(FindComponentType(typeName));
                }
                bundle.prefabs[prefab.name] = prefab;
            }
            return bundle;
        }

        /// <summary>
        /// The bundle's one object of that name, the same on every call, or null when the bundle
        /// does not hold it.
        /// </summary>
        public T LoadAsset<T>(string name) where T : class
        {
            prefabs.TryGetValue(name, out GameObject prefab);
            return prefab as T;
        }

        private static Type FindComponentType(string typeName)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(candidate => candidate.FullName == typeName && typeof(MonoBehaviour).IsAssignableFrom(candidate));
            if (type == null)
            {
                throw new InvalidDataException($"The bundle names an unknown component type: {typeName}");
            }
            return type;
        }
    }
}
