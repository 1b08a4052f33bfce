using System;
using System.IO;
using System.Linq;
using System.Text;
using Jotunn.Entities;
using Jotunn.Managers;
using SyveVel;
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

        private static readonly string[] HangingNames =
        {
            "mm_darkwood_hanging_banner", "mm_deadwood_hanging_banner", "mm_elmwood_hanging_banner",
            "mm_frostwood_hanging_banner", "mm_murkwood_hanging_banner", "mm_syrino_hanging_banner",
            "mm_redwood_hanging_banner", "mm_sakura_hanging_banner", "mm_whitewood_hanging_banner",
            "mm_jjj_hanging_banner", "mm_jonesland_hanging_banner", "mm_jonestown_hanging_banner",
            "mm_slayer_hanging_banner",
        };

        private static readonly string[] BossNames =
        {
            "mm_bonemass_banner", "mm_eikthyr_banner", "mm_elder_banner", "mm_fader_banner",
            "mm_moder_banner", "mm_queen_banner", "mm_yagluth_banner", "mm_haldor_banner",
            "mm_hildir_banner",
        };

        private readonly TextWriter console = Console.Out;
        private readonly StringWriter log = new StringWriter();
        private GameObject buildSound, breakSound, hitSound;

        public PluginTests()
        {
            Game.isModded = false;
            SyveVelPlugin.magicBundle = null;
            PieceManager.Instance.Pieces.Clear();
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
            new GameObject("BepInEx_Manager").AddComponent<SyveVelPlugin>();
        }

        /// <summary>
        /// Makes the game's wood sounds and fires the vanilla-prefabs event, as Jotunn does once
        /// the game's prefabs exist.
        /// </summary>
        private void FirePrefabsAvailable()
        {
            buildSound = new GameObject("sfx_build_hammer_wood");
            breakSound = new GameObject("sfx_wood_break");
            hitSound = new GameObject("sfx_wood_hit");
            PrefabManager.InvokeOnVanillaPrefabsAvailable();
        }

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
            Assert.Equal("", log.ToString());
            FirePrefabsAvailable();
        }
    }
}
