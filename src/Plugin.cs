/*
 * After the game's hotkey bar and inventory grid refresh their slots, two Harmony postfixes cut
 * each shown amount label at its first slash, so only the count remains. Awake applies every patch
 * class in this assembly under the plugin ID, and OnDestroy removes them by that ID.
 */
using BepInEx;
using HarmonyLib;

namespace CleanStacks
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    internal class CleanStacks : BaseUnityPlugin
    {
        public const string PluginGUID = "com.jotunn.CleanStacks";
        public const string PluginName = "CleanStacks";
        public const string PluginVersion = "1.1.0";
        private Harmony harmony;

        private void Awake()
        {
            Logger.LogInfo("CleanStacks has landed");
            harmony = new Harmony(PluginGUID);
            harmony.PatchAll();
            Logger.LogInfo("CleanStacks: stack display patches loaded.");
        }

        private void OnDestroy()
        {
            harmony?.UnpatchAll(PluginGUID);
        }
    }

    internal static class StackCountText
    {
        internal static void HideMaximum(TMPro.TMP_Text text)
        {
            if (text == null || string.IsNullOrEmpty(text.text)) return;
            // Example: "20 / 50" gives slash 2 and becomes "20". Text with no slash (-1) or
            // starting with '/' (0) is left unchanged.
            int slash = text.text.IndexOf('/');
            if (slash > 0)
            {
                text.text = text.text.Substring(0, slash).TrimEnd();
            }
        }
    }

    [HarmonyPatch(typeof(HotkeyBar), "UpdateIcons")]
    internal static class HotkeyBar_UpdateIcons_Patch
    {
        /// <summary>
        /// Runs after UpdateIcons has written the labels, so the trim holds until the next refresh
        /// rewrites them.
        /// </summary>
        private static void Postfix(HotkeyBar __instance)
        {
            if (__instance == null || __instance.m_elements == null) return;
            foreach (var e in __instance.m_elements)
            {
                if (e != null && e.m_amount != null && e.m_amount.gameObject.activeSelf)
                {
                    StackCountText.HideMaximum(e.m_amount);
                }
            }
        }
    }

    [HarmonyPatch(typeof(InventoryGrid), "UpdateGui")]
    internal static class InventoryGrid_UpdateGui_Patch
    {
        private static void Postfix(InventoryGrid __instance)
        {
            if (__instance == null) return;
            var elements = __instance.m_elements;
            if (elements == null) return;
            foreach (var e in elements)
            {
                // Here a label counts as shown when its text component is enabled, whereas the
                // hotkey bar checks its GameObject's own active flag.
                if (e != null && e.m_amount != null && e.m_amount.enabled)
                {
                    StackCountText.HideMaximum(e.m_amount);
                }
            }
        }
    }
}
