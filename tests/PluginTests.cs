/*
 * Checks the CleanStacks plug-in against the stub engine, loading it through Chainloader.Load and
 * ending by destroying it. One test runs the example program and compares its whole console
 * output; the other builds a hud by hand and checks which texts change.
 */
using System.Reflection;
using BepInEx;
using TMPro;
using UnityEngine;
using Xunit;

namespace CleanStacks.Tests
{
    // One class, so that tests of the process-wide patches never run in parallel.
    public class PluginTests
    {
        [Fact]
        public void ExampleShowsCountsAloneUntilUnloaded()
        {
            var log = new StringWriter();
            // Set before the plug-in loads, because its log lines go to the console and open the
            // expected output.
            Console.SetOut(log);
            Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new[] { "3 / 50", "/5" } });
            // While loaded, "3 / 50" is cut to "3" in all three places and "/5" stays whole; after
            // Destroy both show untouched.
            Assert.Equal(
                "CleanStacks has landed\nCleanStacks: stack display patches loaded.\n" +
                "hotbar: 3 | /5\ninventory: 3 | /5\nHUD: 3 | /5\n" +
                "hotbar: 3 / 50 | /5\ninventory: 3 / 50 | /5\nHUD: 3 / 50 | /5\n",
                log.ToString());
        }

        [Fact]
        public void InactiveDisabledAndNonHotkeyTextsKeepTheirCounts()
        {
            var plugin = Chainloader.Load("CleanStacks");
            var hud = new GameObject("Hud").AddComponent<Hud>();
            var skipped = hud.gameObject.AddComponent<TMP_Text>();
            var hotkey = new GameObject("HotKey").AddComponent<TMP_Text>();
            hotkey.transform.SetParent(hud.transform);
            hud.gameObject.activeSelf = hotkey.gameObject.activeSelf = skipped.enabled = false;
            skipped.text = hotkey.text = "12/20";
            var bar = hud.gameObject.AddComponent<HotkeyBar>();
            var grid = hud.gameObject.AddComponent<InventoryGrid>();
            // The disabled text is the only element the hotbar and grid see.
            bar.m_elements = grid.m_elements = new[] { new Element { m_amount = skipped } };
            bar.UpdateIcons();
            grid.UpdateGui();
            hud.Update();
            UnityEngine.Object.Destroy(plugin);
            // The disabled text keeps "12/20", while the inactive HotKey child, reached only
            // through the hud's transform, is cut to "12".
            Assert.Equal(("12/20", "12"), (skipped.text, hotkey.text));
        }
    }
}
