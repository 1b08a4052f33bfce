/*
 * Marks the game as modded, loads the embedded asset bundle holding the banner prefabs, and defers
 * adding ground, hanging and boss banners until vanilla prefabs are available. Each loader logs
 * its own failure without stopping the others and unsubscribes itself when it finishes, so it runs
 * at most once.
 */
using BepInEx;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using System.Reflection;
using UnityEngine;
using System;

namespace SyveVel
{
    /// <summary>
    /// Requires Jotunn to load first; every connecting peer must have this plugin with a matching
    /// major version.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Major)]
    public class SyveVelPlugin : BaseUnityPlugin
    {
        public const string PluginName = "SyveVel";
        public const string PluginVersion = "1.0.4";
        public const string PluginAuthor = "CyvaNix";
        /// <summary>
        /// The GUID joins author and name with a dot, so changing either constant changes the
        /// plugin's identity.
        /// </summary>
        public const string PluginGUID = PluginAuthor + "." + PluginName;
        
        /// <summary>
        /// Shared with the banner classes, which load their prefabs from it; it stays null if
        /// loading fails.
        /// </summary>
        public static AssetBundle magicBundle;
        
        
        private void Awake()
        {
            Game.isModded = true;
            LoadBundle();
            // Handlers fire in subscription order, so ground banners are added before hanging and
            // boss banners.
            PrefabManager.OnVanillaPrefabsAvailable += LoadGroundBanners;
            PrefabManager.OnVanillaPrefabsAvailable += LoadHangingBanners;
            PrefabManager.OnVanillaPrefabsAvailable += LoadBossBanners;
        }
        
        private void LoadBundle()
        {
            try
            {
                // Reads the bundle from a resource embedded in this assembly. A failure is only
                // logged; the hanging-banner load then throws on the null bundle, and that is
                // logged too.
                magicBundle = AssetUtils.LoadAssetBundleFromResources("bribenia", Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
                Jotunn.Logger.LogError($"Exception caught while loading bundle: {ex.Message}");
            }
        }


        private void LoadGroundBanners()
        {
            try
            {
                AddGroundBanners.LoadPieces();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not its stack trace.
                Jotunn.Logger.LogError($"Exception caught while loading Ground Banners: {ex.Message}");
            }
            finally
            {
                // Unsubscribe from the method after it's done attempting to add banners
                PrefabManager.OnVanillaPrefabsAvailable -= LoadGroundBanners;
            }
        }
        
        private void LoadHangingBanners()
        {
            try
            {
                AddHangingBanners.LoadPieces();
            }
            catch (Exception ex)
            {
                Jotunn.Logger.LogError($"Exception caught while loading Hanging Banners: {ex.Message}");
            }
            finally
            {
                // Unsubscribe from the method after it's done attempting to add banners
                PrefabManager.OnVanillaPrefabsAvailable -= LoadHangingBanners;
            }
        }
        
        private void LoadBossBanners()
        {
            try
            {
                AddBossBanners.LoadPieces();
            }
            catch (Exception ex)
            {
                Jotunn.Logger.LogError($"Exception caught while loading Boss Banners: {ex.Message}");
            }
            finally
            {
                // Unsubscribe from the method after it's done attempting to add banners
                PrefabManager.OnVanillaPrefabsAvailable -= LoadBossBanners;
            }
        }
    }
}
