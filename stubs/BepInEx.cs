// Stand-in for the BepInEx plug-in loader: the base class and attributes that the plug-in uses.
// The loader itself is played by the example.
using System;
using UnityEngine;

namespace BepInEx
{
    /// <summary>
    /// The base of every plug-in; the loader puts it on a <see cref="GameObject"/>.
    /// </summary>
    public class BaseUnityPlugin : MonoBehaviour
    {
    }

    /// <summary>
    /// Marks the class that the loader starts, with the plug-in's GUID, name and version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }
    }

    /// <summary>
    /// Names a plug-in that must be loaded first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public string DependencyGUID { get; }

        public BepInDependency(string DependencyGUID)
        {
            this.DependencyGUID = DependencyGUID;
        }
    }
}

namespace BepInEx.Configuration
{
    /// <summary>
    /// Nothing here is used; the type only lets the namespace be named in a using.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
