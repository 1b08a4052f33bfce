/*
 * Registers a set of decorative banner build pieces through Jotunn. All the banners are placed
 * with the hammer and share one recipe and one set of wood sound effects. LoadPieces is the entry
 * point. It first fills the three static EffectList fields from sound prefabs in Jotunn's prefab
 * cache, then calls one Add method per banner. Each Add method loads a prefab by name from
 * SyveVelPlugin.magicBundle, wraps it in a CustomPiece with the same PieceConfig values, points
 * the prefab's Piece and WearNTear effect fields at the static lists, and hands the piece to
 * PieceManager. SetupGamePrefabs must run before any Add method, because every Add method reads
 * the effect fields.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;

namespace SyveVel
{
    /// <summary>
    /// The class keeps no instance state. Everything is static, and the three effect fields are the
    /// only data that outlives a single call.
    /// </summary>
    public class AddGroundBanners
    {
        /// <summary>
        /// Assigned to each banner's Piece.m_placeEffect. It stays null until SetupGamePrefabs
        /// runs, so an Add method called before that would assign null.
        /// </summary>
        public static EffectList buildWood;
        /// <summary>
        /// Assigned to each banner's WearNTear.m_destroyedEffect. Only SetupGamePrefabs writes it.
        /// </summary>
        public static EffectList breakWood;
        /// <summary>
        /// Assigned to each banner's WearNTear.m_hitEffect. Like the other two, it is written in
        /// SetupGamePrefabs and only read everywhere else.
        /// </summary>
        public static EffectList hitWood;

        /// <summary>
        /// Registers every banner with the hammer menu, one method per banner. Each Add method
        /// loads its own prefab from SyveVelPlugin.magicBundle, so that bundle must
        /// already be loaded when this is called. Adding a banner takes a new Add method plus a
        /// call to it here.
        /// </summary>
        public static void LoadPieces()
        {
            // This call must stay first. Every Add call below reads buildWood, breakWood and
            // hitWood, which hold null until it runs.
            SetupGamePrefabs();
            // There are 31 banner calls, each costing 2 RoundLog, 1 DeerHide and 5 LeatherScraps.
            // Building one of each therefore takes 62 RoundLog, 31 DeerHide and 155 LeatherScraps.
            // If any call throws, the calls after it never run and their banners are not
            // registered.
            AddDarkwoodBanner();
            AddDeadwoodBanner();
            AddElmwoodBanner();
            AddFrostwoodBanner();
            AddMurkwoodBanner();
            AddSyrinoBanner();
            AddRedwoodBanner();
            AddSakuraBanner();
            AddWhitewoodBanner();
            AddBlackwoodBanner();
            AddDragonstoneBanner();
            AddSandstoneBanner();
            AddSilverstoneBanner();
            AddSteelstoneBanner();
            AddScarwoodBanner();
            AddWhisperwoodBanner();
            AddWillowwoodBanner();
            // The four pirate banners are separate assets, numbered 1 to 4 in both the method
            // names and the asset names.
            AddPirateBanner1();
            AddPirateBanner2();
            AddPirateBanner3();
            AddPirateBanner4();
            AddEgyptBanner();
            AddEagleBanner();
            AddGorillaBanner();
            AddOrangutanBanner();
            AddBaboonBanner();
            AddSnakeBanner();
            AddJJJBanner();
            AddJoneslandBanner();
            AddJonestownBanner();
            // Pieces reach PieceManager in the order of these calls. Nothing here records which
            // banners were already added, so each call to LoadPieces builds and adds a fresh
            // CustomPiece for every banner.
            AddSlayerBanner();
        }

        /// <summary>
        /// Builds the three shared EffectLists from game sound prefabs, looked up by name in
        /// Jotunn's prefab cache. If this is called again, the static fields get new lists, but
        /// pieces already configured keep the values they were given earlier.
        /// </summary>
        public static void SetupGamePrefabs()
        {
            // The lookups use exact prefab names. Whatever each lookup returns is stored unchanged
            // in m_prefab below, with no check in between.
            GameObject woodBuildEffect = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_wood");
            GameObject woodBreakEffect = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_break");
            GameObject woodHit = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_hit");
    
            // The initializer sets only m_effectPrefabs. The array has exactly one entry, so the
            // placement list names a single prefab.
            buildWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData()
                    {
                        m_prefab = woodBuildEffect
                    }
                }
            };

            // Same single-entry shape as buildWood, built around the break sound.
            breakWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData()
                    {
                        m_prefab = woodBreakEffect
                    }
                }
            };

            // Same shape again, for the hit sound. All three fields are written only in this
            // method.
            hitWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData()
                    {
                        m_prefab = woodHit
                    }
                }
            };
        }

    /// <summary>
    /// AddDarkwoodBanner is the template for every Add method below: load the prefab, wrap it in a
    /// CustomPiece, set the effects on the prefab, then register it. The other methods differ only
    /// in the asset name and the local variable name.
    /// </summary>
    public static void AddDarkwoodBanner()
    {
        // LoadAsset finds the prefab by its asset name inside the bundle. magicBundle must be
        // non-null and must contain mm_darkwood_banner, otherwise this method fails before it
        // reaches AddPiece.
        GameObject mmdarkwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_darkwood_banner");
        // The true argument is Jotunn's fixReference flag. The config puts the banner in the
        // hammer's build table under a SyveVel tab and needs a workbench nearby. Recover = true on
        // each requirement returns that material when the piece is deconstructed.
        var pieceBan = new CustomPiece(mmdarkwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        // The effects are written onto the same prefab object the CustomPiece wraps, after
        // construction and before AddPiece. The prefab needs a Piece component, or this line
        // throws.
        mmdarkwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        // GetComponent returns null when the component is absent, so the prefab must carry a
        // WearNTear for the next two assignments to work.
        WearNTear component = mmdarkwoodbanner.GetComponent<WearNTear>();
        // The destroy and hit sounds come from the shared wood lists, so every banner gets the
        // same wood sounds whatever its name.
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        // Registration comes last, so all three effect fields are already set when PieceManager
        // receives the piece.
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Identical to AddDarkwoodBanner except for the asset mm_deadwood_banner. Each method builds
    /// its own PieceConfig, so a recipe change has to be repeated in every Add method.
    /// </summary>
    public static void AddDeadwoodBanner()
    {
        // The string must match an asset name in magicBundle. A missing asset makes this method
        // fail before registration.
        GameObject mmdeadwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_deadwood_banner");
        var pieceBan = new CustomPiece(mmdeadwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmdeadwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmdeadwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_elmwood_banner.
    /// </summary>
    public static void AddElmwoodBanner()
    {
        GameObject mmelmwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_elmwood_banner");
        var pieceBan = new CustomPiece(mmelmwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        // Setting the placement effect before AddPiece keeps the same order as the template:
        // configure the prefab first, then register it.
        mmelmwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmelmwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_frostwood_banner.
    /// </summary>
    public static void AddFrostwoodBanner()
    {
        GameObject mmfrostwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_frostwood_banner");
        var pieceBan = new CustomPiece(mmfrostwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmfrostwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmfrostwoodbanner.GetComponent<WearNTear>();
        // Like every banner here, this one gets the wood break sound from breakWood.
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_murkwood_banner.
    /// </summary>
    public static void AddMurkwoodBanner()
    {
        GameObject mmmurkwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_murkwood_banner");
        var pieceBan = new CustomPiece(mmmurkwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmmurkwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        // This prefab must also include a WearNTear component, or the two assignments after this
        // line throw.
        WearNTear component = mmmurkwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same pattern and recipe as AddDarkwoodBanner, for the bundle asset "mm_syrino_banner".
    /// </summary>
    public static void AddSyrinoBanner()
    {
        // Loads mm_syrino_banner. Its recipe costs 8 items in total: 2 + 1 + 5.
        GameObject mmsyrinobanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_syrino_banner");
        var pieceBan = new CustomPiece(mmsyrinobanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmsyrinobanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmsyrinobanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_redwood_banner.
    /// </summary>
    public static void AddRedwoodBanner()
    {
        GameObject mmredwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_redwood_banner");
        var pieceBan = new CustomPiece(mmredwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmredwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmredwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        // After this call the redwood banner is in PieceManager's hands. The local variables are
        // not kept anywhere.
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_sakura_banner.
    /// </summary>
    public static void AddSakuraBanner()
    {
        GameObject mmsakurabanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_sakura_banner");
        var pieceBan = new CustomPiece(mmsakurabanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        // The placement sound is the shared buildWood list, the same one the other banners use.
        mmsakurabanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmsakurabanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_whitewood_banner.
    /// </summary>
    public static void AddWhitewoodBanner()
    {
        GameObject mmwhitewoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_whitewood_banner");
        var pieceBan = new CustomPiece(mmwhitewoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmwhitewoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmwhitewoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_blackwood_banner.
    /// </summary>
    public static void AddBlackwoodBanner()
    {
        GameObject mmblackwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_blackwood_banner");
        var pieceBan = new CustomPiece(mmblackwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmblackwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmblackwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        // Registered tenth, in the order LoadPieces calls the methods.
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// The first of four stone-named banners. They use the same RoundLog, DeerHide and
    /// LeatherScraps recipe and the same wood sound lists as the wood banners.
    /// </summary>
    public static void AddDragonstoneBanner()
    {
        GameObject mmdragonstonebanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_dragonstone_banner");
        var pieceBan = new CustomPiece(mmdragonstonebanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmdragonstonebanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmdragonstonebanner.GetComponent<WearNTear>();
        // A stone-named banner still gets breakWood and hitWood here, because only the three wood
        // lists exist.
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_sandstone_banner, with the same wood-based recipe.
    /// </summary>
    public static void AddSandstoneBanner()
    {
        GameObject mmsandstonebanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_sandstone_banner");
        var pieceBan = new CustomPiece(mmsandstonebanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmsandstonebanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmsandstonebanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_silverstone_banner.
    /// </summary>
    public static void AddSilverstoneBanner()
    {
        GameObject mmsilverstonebanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_silverstone_banner");
        var pieceBan = new CustomPiece(mmsilverstonebanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmsilverstonebanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmsilverstonebanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_steelstone_banner. It is the last of the stone-named
    /// banners.
    /// </summary>
    public static void AddSteelstoneBanner()
    {
        GameObject mmsteelstonebanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_steelstone_banner");
        var pieceBan = new CustomPiece(mmsteelstonebanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmsteelstonebanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmsteelstonebanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_scarwood_banner.
    /// </summary>
    public static void AddScarwoodBanner()
    {
        GameObject mmscarwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_scarwood_banner");
        var pieceBan = new CustomPiece(mmscarwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmscarwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmscarwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_whisperwood_banner.
    /// </summary>
    public static void AddWhisperwoodBanner()
    {
        GameObject mmwhisperwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_whisperwood_banner");
        var pieceBan = new CustomPiece(mmwhisperwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmwhisperwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmwhisperwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_willowwood_banner. It is the last of the
    /// material-named banners before the pirate set.
    /// </summary>
    public static void AddWillowwoodBanner()
    {
        GameObject mmwillowwoodbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_willowwood_banner");
        var pieceBan = new CustomPiece(mmwillowwoodbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmwillowwoodbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmwillowwoodbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// The first of four pirate banners. Each one loads its own numbered asset, here
    /// mm_pirate1_banner, and otherwise matches AddDarkwoodBanner.
    /// </summary>
    public static void AddPirateBanner1()
    {
        GameObject mmpirate1banner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_pirate1_banner");
        var pieceBan = new CustomPiece(mmpirate1banner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmpirate1banner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmpirate1banner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_pirate2_banner.
    /// </summary>
    public static void AddPirateBanner2()
    {
        GameObject mmpirate2banner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_pirate2_banner");
        var pieceBan = new CustomPiece(mmpirate2banner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmpirate2banner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmpirate2banner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same pattern and recipe as AddDarkwoodBanner, for the bundle asset "mm_pirate3_banner".
    /// </summary>
    public static void AddPirateBanner3()
    {
        // The asset number here must match the method number. The four pirate methods differ only
        // in that digit.
        GameObject mmpirate3banner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_pirate3_banner");
        var pieceBan = new CustomPiece(mmpirate3banner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmpirate3banner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmpirate3banner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same pattern and recipe as AddDarkwoodBanner, for the bundle asset "mm_pirate4_banner".
    /// </summary>
    public static void AddPirateBanner4()
    {
        // Loads the fourth pirate asset. After this, LoadPieces moves on to the picture-named
        // banners.
        GameObject mmpirate4banner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_pirate4_banner");
        var pieceBan = new CustomPiece(mmpirate4banner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmpirate4banner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmpirate4banner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_egypt_banner.
    /// </summary>
    public static void AddEgyptBanner()
    {
        GameObject mmegyptbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_egypt_banner");
        var pieceBan = new CustomPiece(mmegyptbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmegyptbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmegyptbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// From this method on, the local is named mmbanner. The name is local to each method, so
    /// reusing it across methods causes no clash.
    /// </summary>
    public static void AddEagleBanner()
    {
        // Only the asset name differs from the other methods: mm_eagle_banner.
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_eagle_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_gorilla_banner.
    /// </summary>
    public static void AddGorillaBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_gorilla_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_orangutan_banner.
    /// </summary>
    public static void AddOrangutanBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_orangutan_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_baboon_banner.
    /// </summary>
    public static void AddBaboonBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_baboon_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_snake_banner.
    /// </summary>
    public static void AddSnakeBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_snake_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_jjj_banner.
    /// </summary>
    public static void AddJJJBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_jjj_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_jonesland_banner.
    /// </summary>
    public static void AddJoneslandBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_jonesland_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// Same steps as AddDarkwoodBanner, for mm_jonestown_banner. Only the asset name tells it apart
    /// from AddJoneslandBanner.
    /// </summary>
    public static void AddJonestownBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_jonestown_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        PieceManager.Instance.AddPiece(pieceBan);
    }
    /// <summary>
    /// The last banner LoadPieces registers. It follows the same steps as AddDarkwoodBanner, for
    /// mm_slayer_banner.
    /// </summary>
    public static void AddSlayerBanner()
    {
        GameObject mmbanner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_slayer_banner");
        var pieceBan = new CustomPiece(mmbanner, true, new PieceConfig
        {
            CraftingStation = "piece_workbench",
            PieceTable = "_HammerPieceTable",
            Category = "SyveVel",
            Requirements = new[]
            {
                new RequirementConfig{ Item = "RoundLog", Amount = 2, Recover = true },
                new RequirementConfig{ Item = "DeerHide", Amount = 1, Recover = true },
                new RequirementConfig{ Item = "LeatherScraps", Amount = 5, Recover = true }
            }
        });
        mmbanner.GetComponent<Piece>().m_placeEffect = buildWood;
        WearNTear component = mmbanner.GetComponent<WearNTear>();
        component.m_destroyedEffect = breakWood;
        component.m_hitEffect = hitWood;
        // Once this returns, all 31 banners have been handed to PieceManager, provided no earlier
        // call threw.
        PieceManager.Instance.AddPiece(pieceBan);
    }
}
}
