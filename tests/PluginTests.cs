/*
 * Loads the plug-in, usually fires the vanilla-prefabs event, then checks the shared piece list
 * and the captured console output. Loading alone must set Game.isModded and fill magicBundle from
 * the plug-in's own assembly. Firing must register 53 banners in three groups, in this order: 31
 * ground, 13 hanging and 9 boss banners. Each banner must get the hammer table, the workbench, its
 * recipe and the three wood sounds. A broken bundle line must stop only its own group, and a
 * second firing must add nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace SyveVel.Tests
{
    /// <summary>
    /// Drives the plug-in as the host does: put on a GameObject by the loader, then the
    /// vanilla-prefabs event fired once the game's sound prefabs exist. The tests share the
    /// stand-ins' static state, so they run one after another and each starts from a clean slate.
    /// </summary>
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// AssertGroup matches pieces by position, so these names must follow the plug-in's
        /// registration order; the ground banners fill indices 0 to 30.
        /// </summary>
        private static readonly string[] GroundNames =
        {
            "mm_darkwood_banner", "mm_deadwood_banner", "mm_elmwood_banner", "mm_frostwood_banner",
            "mm_murkwood_banner", "mm_syrino_banner", "mm_redwood_banner", "mm_sakura_banner",
            "mm_whitewood_banner", "mm_blackwood_banner", "mm_dragonstone_banner", "mm_sandstone_banner",
            "mm_silverstone_banner", "mm_steelstone_banner", "mm_scarwood_banner", "mm_whisperwood_banner",
            "mm_willowwood_banner", "mm_pirate1_banner", "mm_pirate2_banner", "mm_pirate3_banner",
            "mm_pirate4_banner", "mm_egypt_banner", "mm_eagle_banner", "mm_gorilla_banner",
            "mm_orangutan_banner", "mm_baboon_banner", "mm_snake_banner", "mm_jjj_banner",
            "mm_jonesland_banner", "mm_jonestown_banner", "mm_slayer_banner",
        };

        /// <summary>
        /// Indices 31 to 43; only the two names singled out in the hanging test cost 2 RoundLog,
        /// the rest cost 1.
        /// </summary>
        private static readonly string[] HangingNames =
        {
            "mm_darkwood_hanging_banner", "mm_deadwood_hanging_banner", "mm_elmwood_hanging_banner",
            "mm_frostwood_hanging_banner", "mm_murkwood_hanging_banner", "mm_syrino_hanging_banner",
            "mm_redwood_hanging_banner", "mm_sakura_hanging_banner", "mm_whitewood_hanging_banner",
            "mm_jjj_hanging_banner", "mm_jonesland_hanging_banner", "mm_jonestown_hanging_banner",
            "mm_slayer_hanging_banner",
        };

        /// <summary>
        /// Indices 44 to 52, so 31 + 13 + 9 gives the 53 pieces expected.
        /// </summary>
        private static readonly string[] BossNames =
        {
            "mm_bonemass_banner", "mm_eikthyr_banner", "mm_elder_banner", "mm_fader_banner",
            "mm_moder_banner", "mm_queen_banner", "mm_yagluth_banner", "mm_haldor_banner",
            "mm_hildir_banner",
        };

        /// <summary>
        /// Kept so Dispose can undo the redirection made in the constructor.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        /// <summary>
        /// Receives every console line, Logger.LogError's included, so an empty log means nothing
        /// was logged as an error.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        /// <summary>
        /// AssertGroup uses Assert.Same, so the pieces must hold these exact objects, not just
        /// objects with the same names.
        /// </summary>
        private GameObject buildSound, breakSound, hitSound;

        public PluginTests()
        {
            // Static state outlives each test; without this reset, pieces, the bundle and the
            // modded flag would carry over from earlier tests.
            Game.isModded = false;
            SyveVelPlugin.magicBundle = null;
            PieceManager.Instance.Pieces.Clear();
            // The event's delegate sits in a private static field of the same name; nulling it
            // drops handlers added by earlier tests' plug-ins, which would otherwise register
            // their banners again.
            typeof(PrefabManager).GetField(nameof(PrefabManager.OnVanillaPrefabsAvailable), BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, null);
            // Redirected last, so only output from the test body lands in log.
            Console.SetOut(log);
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }

        /// <summary>
        /// Puts the plug-in on a GameObject as the loader does, so the engine calls its Awake.
        /// </summary>
        private static void LoadPlugin()
        {
            // AddComponent runs Awake at once, so loading is complete when this returns.
            new GameObject("BepInEx_Manager").AddComponent<SyveVelPlugin>();
        }

        /// <summary>
        /// Makes the game's wood sounds and fires the vanilla-prefabs event, as Jotunn does once
        /// the game's prefabs exist.
        /// </summary>
        private void FirePrefabsAvailable()
        {
            // Cache.GetPrefab returns the newest object of a name, and objects from earlier tests
            // remain known, so these fresh ones are the ones found.
            buildSound = new GameObject("sfx_build_hammer_wood");
            breakSound = new GameObject("sfx_wood_break");
            hitSound = new GameObject("sfx_wood_hit");
            PrefabManager.InvokeOnVanillaPrefabsAvailable();
        }

        /// <summary>
        /// Builds text for all 53 banners, one "name Piece WearNTear" line each, passed through
        /// line so a test can replace one; the identity gives 53 prefabs, each with both
        /// components.
        /// </summary>
        private static AssetBundle Bundle(Func<string, string> line)
        {
            string text = string.Join("\n", GroundNames.Concat(HangingNames).Concat(BossNames)
                .Select(name => line(name + " Piece WearNTear")));
            return AssetBundle.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void LoadingMarksTheGameModdedAndLoadsTheBundleFromTheOwnAssembly()
        {
            LoadPlugin();

            Assert.True(Game.isModded);
            GameObject banner = SyveVelPlugin.magicBundle.LoadAsset<GameObject>("mm_darkwood_banner");
            Assert.Equal("mm_darkwood_banner", banner.name);
            Assert.NotNull(banner.GetComponent<Piece>());
            Assert.NotNull(banner.GetComponent<WearNTear>());
            // An empty log also means AssetUtils found the bundle; otherwise its not-found error
            // line would appear here.
            Assert.Equal("", log.ToString());
        }

        [Fact]
        public void GroundBannersRegisterWithTheirRecipeAndWoodSounds()
        {
            LoadPlugin();
            FirePrefabsAvailable();

            AssertGroup(0, GroundNames, name => 2);
        }

        [Fact]
        public void HangingBannersRegisterWithTheirRecipeAndWoodSounds()
        {
            LoadPlugin();
            FirePrefabsAvailable();

            // For example, mm_syrino_hanging_banner must cost 1 RoundLog.
            AssertGroup(GroundNames.Length, HangingNames,
                name => name == "mm_jonesland_hanging_banner" || name == "mm_jonestown_hanging_banner" ? 2 : 1);
        }

        [Fact]
        public void BossBannersRegisterWithTheirRecipeAndWoodSounds()
        {
            LoadPlugin();
            FirePrefabsAvailable();

            AssertGroup(GroundNames.Length + HangingNames.Length, BossNames, name => 2);
            Assert.Equal(53, PieceManager.Instance.Pieces.Count);
            Assert.Equal("", log.ToString());
        }

        private void AssertGroup(int first, string[] names, Func<string, int> roundLogs)
        {
            // If too few pieces were registered, the slice is shorter and the name comparison
            // below fails.
            var pieces = PieceManager.Instance.Pieces.Skip(first).Take(names.Length).ToList();
            Assert.Equal(names, pieces.Select(piece => piece.PiecePrefab.name));
            foreach (CustomPiece piece in pieces)
            {
                Assert.True(piece.FixReference);
                Assert.Equal("_HammerPieceTable", piece.Config.PieceTable);
                Assert.Equal("SyveVel", piece.Config.Category);
                Assert.Equal("piece_workbench", piece.Config.CraftingStation);
                // The tuples are compared in order: RoundLog first, then 1 DeerHide and 5
                // LeatherScraps, all recoverable.
                Assert.Equal(
                    new[] { ("RoundLog", roundLogs(piece.PiecePrefab.name), true), ("DeerHide", 1, true), ("LeatherScraps", 5, true) },
                    piece.Config.Requirements.Select(requirement => (requirement.Item, requirement.Amount, requirement.Recover)));
                WearNTear wearNTear = piece.PiecePrefab.GetComponent<WearNTear>();
                // Single also requires exactly one effect for each event.
                Assert.Same(buildSound, piece.PiecePrefab.GetComponent<Piece>().m_placeEffect.m_effectPrefabs.Single().m_prefab);
                Assert.Same(hitSound, wearNTear.m_hitEffect.m_effectPrefabs.Single().m_prefab);
                Assert.Same(breakSound, wearNTear.m_destroyedEffect.m_effectPrefabs.Single().m_prefab);
            }
        }

        /// <summary>
        /// A broken prefab stops only its own group, from that prefab on, and only that group logs.
        /// </summary>
        [Theory]
        [InlineData("mm_jonestown_hanging_banner", "", "Hanging Banners")]
        [InlineData("mm_bonemass_banner", "mm_bonemass_banner Piece", "Boss Banners")]
        public void ABrokenPrefabFailsOnlyItsOwnGroup(string broken, string brokenLine, string group)
        {
            LoadPlugin();
            // The bundle is swapped after loading but before firing, and the broken prefab appears
            // at firing. An empty line is skipped, so that prefab is missing. "mm_bonemass_banner
            // Piece" lacks WearNTear.
            SyveVelPlugin.magicBundle = Bundle(line => line.StartsWith(broken + " ") ? brokenLine : line);
            FirePrefabsAvailable();

            string[] failing = new[] { GroundNames, HangingNames, BossNames }.Single(names => names.Contains(broken));
            // Keeps every name outside the failing group plus the ones before the broken name; the
            // hanging case (index 11) expects 31 + 11 + 9 = 51, and the boss case (index 0)
            // expects 44.
            var expected = GroundNames.Concat(HangingNames).Concat(BossNames)
                .Where(name => !failing.Contains(name) || Array.IndexOf(failing, name) < Array.IndexOf(failing, broken));
            Assert.Equal(expected, PieceManager.Instance.Pieces.Select(piece => piece.PiecePrefab.name));
            string[] errors = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
            // Assert.Single requires exactly one non-empty line, and its prefix names the failing
            // group.
            Assert.StartsWith($"[Error  : Jotunn] Exception caught while loading {group}: ", Assert.Single(errors));
        }

        [Fact]
        public void ASecondFiringRegistersNothingMore()
        {
            LoadPlugin();
            FirePrefabsAvailable();
            // A second firing with new sound objects must leave the count at 53 and log nothing.
            FirePrefabsAvailable();

            Assert.Equal(53, PieceManager.Instance.Pieces.Count);
            Assert.Equal("", log.ToString());
        }
    }
}
