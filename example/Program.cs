// Plays the host's part, since the game cannot run here: loads the plug-in as BepInEx's loader
// does, makes the game's wood sound prefabs, fires Jotunn's vanilla-prefabs event once, and lists
// the pieces that were registered.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Managers;
using UnityEngine;

namespace SyveVel.Example
{
    public static class Program
    {
        public static void Main()
        {
            // Single throws unless exactly one type in the assembly carries BepInPlugin; that type
            // is the one started, as the loader would.
            Type pluginType = Assembly.Load("SyveVel").GetTypes()
                .Single(type => type.GetCustomAttribute<BepInPlugin>() != null);
            BepInPlugin plugin = pluginType.GetCustomAttribute<BepInPlugin>();
            Console.WriteLine($"Loading [{plugin.Name} {plugin.Version}] ({plugin.GUID})");
            // AddComponent runs the plug-in's Awake at once, so loading finishes here, before the
            // sound objects below exist.
            new GameObject("BepInEx_Manager").AddComponent(pluginType);

            // These must exist before the event fires; the pieces listed below take these objects
            // as their place, hit and destroy sounds.
            new GameObject("sfx_build_hammer_wood");
            new GameObject("sfx_wood_break");
            new GameObject("sfx_wood_hit");

            // Handlers subscribed so far, including any the plug-in added while loading, run now
            // and register its pieces.
            PrefabManager.InvokeOnVanillaPrefabsAvailable();

            Console.WriteLine($"Game.isModded: {Game.isModded}");
            foreach (var piece in PieceManager.Instance.Pieces)
            {
                GameObject prefab = piece.PiecePrefab;
                WearNTear wearNTear = prefab.GetComponent<WearNTear>();
                // A ground banner prints as "RoundLog 2, DeerHide 1, LeatherScraps 5".
                string requirements = string.Join(", ", piece.Config.Requirements.Select(requirement => $"{requirement.Item} {requirement.Amount}"));
                Console.WriteLine($"{prefab.name}: {piece.Config.PieceTable} / {piece.Config.Category} at {piece.Config.CraftingStation}; "
                    + $"{requirements}; place {Sounds(prefab.GetComponent<Piece>().m_placeEffect)}, "
                    + $"hit {Sounds(wearNTear.m_hitEffect)}, destroy {Sounds(wearNTear.m_destroyedEffect)}");
            }
            Console.WriteLine($"{PieceManager.Instance.Pieces.Count} pieces");
        }

        private static string Sounds(EffectList effects)
        {
            // Joins each effect's prefab name with "+", printing "none" for a null prefab; one hit
            // effect gives "sfx_wood_hit".
            return string.Join("+", effects.m_effectPrefabs.Select(effect => effect.m_prefab?.name ?? "none"));
        }
    }
}
