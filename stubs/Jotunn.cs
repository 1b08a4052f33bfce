// Stand-in for the Jotunn modding library: only the members that the plug-in calls, plus one way
// for the host's part to fire the vanilla-prefabs event. The library's real game hooks cannot run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    /// <summary>
    /// The library's own plug-in.
    /// </summary>
    public static class Main
    {
        public const string ModGuid = "Jotunn";
    }

    /// <summary>
    /// The library's log.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Writes the message to the console as an error line.
        /// </summary>
        public static void LogError(object data)
        {
            Console.WriteLine($"[Error  : Jotunn] {data}");
        }
    }
}

namespace Jotunn.Utils
{
    /// <summary>
    /// Which clients must have the mod.
    /// </summary>
    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod
    }

    /// <summary>
    /// Which part of the version must match between peers.
    /// </summary>
    public enum VersionStrictness
    {
        Major
    }

    /// <summary>
    /// Declares how strictly peers must match this mod.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibility : Attribute
    {
        public CompatibilityLevel Level { get; }
        public VersionStrictness Strictness { get; }

        public NetworkCompatibility(CompatibilityLevel level, VersionStrictness strictness)
        {
            Level = level;
            Strictness = strictness;
        }
    }

    /// <summary>
    /// Loads assets shipped inside a mod.
    /// </summary>
    public static class AssetUtils
    {
        /// <summary>
        /// Loads the asset bundle embedded in the assembly under a resource name that ends with
        /// <paramref name="bundleName"/>; logs an error and returns null when there is none.
        /// </summary>
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resourceName = resourceAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(bundleName));
            if (resourceName == null)
            {
                Logger.LogError($"AssetBundle {bundleName} not found in assembly manifest");
                return null;
            }
            using (var stream = resourceAssembly.GetManifestResourceStream(resourceName))
            {
                return AssetBundle.LoadFromStream(stream);
            }
        }
    }
}

namespace Jotunn.Configs
{
    /// <summary>
    /// Where a piece is built and what it costs.
    /// </summary>
    public class PieceConfig
    {
        public string CraftingStation { get; set; }
        public string PieceTable { get; set; }
        public string Category { get; set; }
        public RequirementConfig[] Requirements { get; set; }
    }

    /// <summary>
    /// One item of a piece's cost.
    /// </summary>
    public class RequirementConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; }
        public bool Recover { get; set; }
    }
}

namespace Jotunn.Entities
{
    /// <summary>
    /// A mod's piece: its prefab and its build configuration.
    /// </summary>
    public class CustomPiece
    {
        public GameObject PiecePrefab { get; }
        public bool FixReference { get; }
        public PieceConfig Config { get; }

        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            FixReference = fixReference;
            Config = pieceConfig;
        }
    }
}

namespace Jotunn.Extensions
{
    /// <summary>
    /// Nothing here is used; the type only lets the namespace be named in a using.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Jotunn.Managers
{
    /// <summary>
    /// The game's prefabs, and the event that tells when they exist.
    /// </summary>
    public static class PrefabManager
    {
        /// <summary>
        /// Fired once the game's own prefabs exist.
        /// </summary>
        public static event Action OnVanillaPrefabsAvailable;

        /// <summary>
        /// Fires <see cref="OnVanillaPrefabsAvailable"/>; the host's part calls it.
        /// </summary>
        public static void InvokeOnVanillaPrefabsAvailable()
        {
            OnVanillaPrefabsAvailable?.Invoke();
        }

        /// <summary>
        /// Finds the game's objects by name.
        /// </summary>
        public static class Cache
        {
            /// <summary>
            /// The newest object made under that name, or null when there is none.
            /// </summary>
            public static T GetPrefab<T>(string name) where T : class
            {
                return GameObject.Made.LastOrDefault(made => made.name == name) as T;
            }
        }
    }

    /// <summary>
    /// The pieces that mods add to the game's build menus.
    /// </summary>
    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        /// <summary>
        /// Every piece added, in the order of registration.
        /// </summary>
        public List<CustomPiece> Pieces { get; } = new List<CustomPiece>();

        public void AddPiece(CustomPiece customPiece)
        {
            Pieces.Add(customPiece);
        }
    }
}
