/*
 * Registers thirteen hanging-banner building pieces for the hammer. LoadPieces first builds three
 * wood sound effect lists from cached game prefabs. It then calls one method per banner. Each
 * banner method loads a prefab from the plugin's asset bundle and wraps it in a CustomPiece with a
 * workbench recipe. It then attaches the shared effects to the prefab's Piece and WearNTear
 * components and hands the piece to the PieceManager. SetupGamePrefabs must fill the static effect
 * fields before any banner method runs, and the plugin must already have loaded the bundle.
 */
using BepInEx;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Extensions;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;
using Logger = Jotunn.Logger;

namespace SyveVel
{
    /// <summary>
    /// Has only static members, so callers use it without creating an instance.
    /// </summary>
    class AddHangingBanners
    {
    /// <summary>
    /// Played when a banner is placed; one list is shared by reference across every banner prefab,
    /// so editing its entries changes all of them at once.
    /// </summary>
    public static EffectList buildWood;
    /// <summary>
    /// Played when a banner's WearNTear is destroyed; shared by all banners in the same way as
    /// buildWood.
    /// </summary>
    public static EffectList breakWood;
    /// <summary>
    /// Played when a banner is struck; like the other two, null until SetupGamePrefabs runs.
    /// </summary>
    public static EffectList hitWood;
    
        /// <summary>
        /// SetupGamePrefabs must run first because each Add method copies the current effect field
        /// values onto its prefab; running them earlier would store null effects. The calls run one
        /// after another with no per-banner error handling, so an exception in one method skips
        /// every banner listed after it, and the caller catches and logs it.
        /// </summary>
        public static void LoadPieces()
        {
            SetupGamePrefabs();
            AddDarkwoodBanner();
            AddDeadwoodBanner();
            AddElmwoodBanner();
            AddFrostwoodBanner();
            AddMurkwoodBanner();
            AddSyrinoBanner();
            AddRedwoodBanner();
            AddSakuraBanner();
            AddWhitewoodBanner();
            
            // These four use the same recipe as the wood banners, except Jonesland and Jonestown,
            // which take two round logs instead of one.
            AddJJJBanner();
            AddJoneslandBanner();
            AddJonestownBanner();
            AddSlayerBanner();
        }
        
    /// <summary>
    /// Looks up three vanilla wood sound prefabs by name in Jotunn's prefab cache and wraps each in
    /// a one-entry EffectList. It relies on vanilla prefabs already existing, which is why
    /// LoadPieces runs from the OnVanillaPrefabsAvailable event and not at plugin startup. Calling
    /// it again replaces the fields with new lists, but banners configured earlier keep pointing at
    /// the old ones.
    /// </summary>
    public static void SetupGamePrefabs()
    {
        GameObject wood_build_effect = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_wood");
        GameObject wood_break_effect = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_break");
        GameObject wood_hit_effect = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_hit");
        // Each list holds exactly one EffectData, so placing a banner plays only the
        // hammer-on-wood sound.
        buildWood = new EffectList
        {
            m_effectPrefabs = new EffectList.EffectData[]
            {
                new EffectList.EffectData { m_prefab = wood_build_effect }
            }
        };

        breakWood = new EffectList
        {
            m_effectPrefabs = new EffectList.EffectData[]
            {
                new EffectList.EffectData(){ m_prefab = wood_break_effect }
            }
        };
        
        hitWood = new EffectList
        {
            m_effectPrefabs = new EffectList.EffectData[]
            {
                new EffectList.EffectData(){ m_prefab = wood_hit_effect }
            }
        };
    }
    
    /// <summary>
    /// Pattern shared by all thirteen banner methods: load the prefab by its bundle asset name and
    /// describe it as a hammer piece built at the workbench in the SyveVel category. Then patch the
    /// prefab's sound effects and register it. Only the asset name and, for two banners, the log
    /// count differ between methods.
    /// </summary>
    public static void AddDarkwoodBanner()
        {
            // The asset name must match the prefab's name inside the bundle exactly; a missing
            // asset leaves myBanner null, so the calls below throw and LoadPieces stops here.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_darkwood_hanging_banner");

            // The true argument asks Jotunn to fix mock references in the prefab. The cost is 1
            // round log, 1 deer hide and 5 leather scraps, 7 items in all, and Recover = true
            // returns them when the piece is deconstructed.
            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            // Effects are set on the loaded prefab itself, after the CustomPiece is built, so
            // every banner placed from it inherits them. The prefab must carry both Piece and
            // WearNTear components, or this step throws.
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            // Registration comes last so the piece is added with its effects already in place.
            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddDeadwoodBanner()
        {
            // Same recipe, effects and steps as the darkwood banner; only the asset name differs.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_deadwood_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            // GetComponent returns the prefab's own WearNTear, so these assignments change the
            // shared template that placed copies come from.
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddElmwoodBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_elmwood_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddFrostwoodBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_frostwood_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddMurkwoodBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_murkwood_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddSyrinoBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_syrino_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddRedwoodBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_redwood_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;
            
            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddSakuraBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_sakura_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
        
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddWhitewoodBanner()
        {
            // Last of the nine wood-named banners; it runs only if the eight before it loaded
            // without throwing.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_whitewood_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
        
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddJJJBanner()
        {
            // Identical to the darkwood banner apart from the asset name.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_jjj_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
        
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddJoneslandBanner()
        {
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_jonesland_hanging_banner");

            // Needs 2 round logs instead of 1; with the same hide and scraps, the total is 2 + 1 +
            // 5 = 8 items, all refunded on removal.
            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddJonestownBanner()
        {
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_jonestown_hanging_banner");

            // Same 8-item recipe as the Jonesland banner, with 2 round logs.
            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
        
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
        
    public static void AddSlayerBanner()
        {
            // Last banner in LoadPieces, so it is added only if all twelve earlier ones loaded
            // without throwing.
            GameObject myBanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_slayer_hanging_banner");

            var myPiece = new CustomPiece(myBanner, true, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "SyveVel",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "RoundLog", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "DeerHide", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "LeatherScraps", Amount = 5, Recover = true },
                }
            });
            
            myBanner.GetComponent<Piece>().m_placeEffect = buildWood;
            WearNTear myWearNTear = myBanner.GetComponent<WearNTear>();
            myWearNTear.m_destroyedEffect = breakWood;
            myWearNTear.m_hitEffect = hitWood;

            PieceManager.Instance.AddPiece(myPiece);
        }
    }
}
