using BepInEx;
using BepInEx.Configuration;
using UnityEngine;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Extensions;
using Jotunn.Managers;
using Jotunn.Utils;

namespace SyveVel
{
    /// <summary>
    /// Registers nine banner pieces from SyveVelPlugin.magicBundle. Every banner has the same
    /// recipe, workbench, tab and sound lists, and only the asset name differs.
    /// SyveVelPlugin.magicBundle must already be loaded before LoadPieces is called.
    /// </summary>
    public class AddBossBanners
    {
        /// <summary>
        /// These three lists are shared by every banner, not copied per piece. Editing one list
        /// after LoadPieces changes the sound for all nine pieces.
        /// </summary>
        public static EffectList buildWood;
        /// <summary>
        /// This list is used as the WearNTear destroyed effect on every banner.
        /// </summary>
        public static EffectList breakWood;
        /// <summary>
        /// This list is used as the WearNTear hit effect on every banner.
        /// </summary>
        public static EffectList hitWood;
        /// <summary>
        /// This is designed to load prefab customizations
        /// as well as custom pieces.
        /// </summary>
        public static void LoadPieces()
        {
            // This must run before any Add call, because each banner copies the three shared
            // effect lists by reference at the moment it is set up. If the order were reversed,
            // every piece would get the null values the static fields hold before SetupGamePrefabs
            // assigns them.
            SetupGamePrefabs();
            // The banners below are registered one after another in this order. All nine use the
            // "SyveVel" category, so they appear together in a single hammer tab. Building one of
            // each costs 18 RoundLog, 9 DeerHide and 45 LeatherScraps.
            AddBonemassBanner();
            AddEikthyrBanner();
            AddElderBanner();
            AddFaderBanner();
            AddModerBanner();
            AddQueenBanner();
            AddYagluthBanner();
            AddHaldorBanner();
            AddHildirBanner();            
        }

        /// <summary>
        /// Setups vanilla prefabs.
        /// </summary>
        public static void SetupGamePrefabs()
        {
            // To edit the sound of a piece we can reference the vanilla sound effects to do so.
            GameObject BuildObject = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_wood");
            // Each name must match a prefab that exists in the game's prefab cache. If a lookup
            // finds nothing, the effect entry below holds a null prefab and that sound does not
            // play.
            GameObject BreakObject = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_break");
            GameObject HitObject = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_hit");
            // Each list holds exactly one effect, so placing, hitting or breaking a banner
            // triggers one sound apiece.
            buildWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData
                    {
                        m_prefab = BuildObject
                    }
                }
            };
            // This list is built the same way as buildWood, holding only the break sound.
            breakWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData
                    {
                        m_prefab = BreakObject
                    }
                }
            };
            // This list is built the same way as buildWood, holding only the hit sound.
            hitWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData
                    {
                        m_prefab = HitObject
                    }
                }
            };
        }

        /// <summary>
        /// The pattern here is the same in all nine methods: load the prefab, wrap it in a
        /// CustomPiece with the shared recipe, set the sounds, then register it. The asset name
        /// passed to LoadAsset must exist in the bundle. If it does not, customBanner is null and
        /// the GetComponent calls below throw.
        /// </summary>
        public static void AddBonemassBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_bonemass_banner");
            // Create the custom piece.
            CustomPiece piece_bonemass_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // The sounds are set on the same prefab object the CustomPiece was built from, and
            // this happens before AddPiece registers it. The prefab must carry a Piece component,
            // otherwise this line throws a NullReferenceException.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            // The prefab must also carry WearNTear. If it is missing, wt is null and the next two
            // assignments throw.
            var wt = customBanner.GetComponent<WearNTear>();
            // The lists are assigned by reference, so this banner shares them with the other
            // eight.
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;

            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_bonemass_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_eikthyr_banner"
        /// asset.
        /// </summary>
        public static void AddEikthyrBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_eikthyr_banner");
            // Create the custom piece.
            CustomPiece piece_eikthyr_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // As with the first banner, this needs both Piece and WearNTear on the prefab and sets
            // the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_eikthyr_banner);

        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_elder_banner"
        /// asset.
        /// </summary>
        public static void AddElderBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_elder_banner");
            // Create the custom piece.
            CustomPiece piece_elder_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_elder_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_fader_banner"
        /// asset.
        /// </summary>
        public static void AddFaderBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_fader_banner");
            // Create the custom piece.
            CustomPiece piece_fader_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_fader_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_moder_banner"
        /// asset.
        /// </summary>
        public static void AddModerBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_moder_banner");
            // Create the custom piece.
            CustomPiece piece_moder_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_moder_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_queen_banner"
        /// asset.
        /// </summary>
        public static void AddQueenBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_queen_banner");
            // Create the custom piece.
            CustomPiece piece_queen_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_queen_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_yagluth_banner"
        /// asset.
        /// </summary>
        public static void AddYagluthBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_yagluth_banner");
            // Create the custom piece.
            CustomPiece piece_yagluth_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_yagluth_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_haldor_banner"
        /// asset.
        /// </summary>
        public static void AddHaldorBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_haldor_banner");
            // Create the custom piece.
            CustomPiece piece_haldor_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_haldor_banner);
        }
        /// <summary>
        /// This method follows the same steps as AddBonemassBanner, using the "mm_hildir_banner"
        /// asset.
        /// </summary>
        public static void AddHildirBanner()
        {
            // Load the asset bundle and get the custom prefab for the piece.
            GameObject customBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_hildir_banner");
            // Create the custom piece.
            CustomPiece piece_hildir_banner = new CustomPiece(
                customBanner,                   // Reference to a loaded prefab.
                true,                           // Resolve mock references in the prefab at runtime.
                new PieceConfig                 // Build menu config for the piece. Names specified in the prefab take precedence over the build menu config.   
                {
                    CraftingStation = "piece_workbench",    // setting the crafting station to workbench.
                    PieceTable = "_HammerPieceTable",    // Setting the piece table to the hammer table.
                    Category = "SyveVel",  // Custom tab for the banners.
                    Requirements = new[] // requirements to build.
                    {
                        new RequirementConfig {Item = "RoundLog" /*reference to the wood item's prefab name.*/, Amount = 2, Recover = true /*for demolishing the object pulls materials back out.*/},
                        new RequirementConfig {Item = "DeerHide", Amount = 1, Recover = true},
                        new RequirementConfig {Item = "LeatherScraps", Amount = 5, Recover = true},
                    }
                });


            // This needs both Piece and WearNTear on the prefab and sets the shared wood sounds.
            customBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            var wt = customBanner.GetComponent<WearNTear>();
            wt.m_destroyedEffect = breakWood;
            wt.m_hitEffect = hitWood;
            // Add the piece to the PieceManager
            PieceManager.Instance.AddPiece(piece_hildir_banner);
        }
    }
}
