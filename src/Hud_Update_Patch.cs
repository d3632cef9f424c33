/*
 * After each Hud update, this Harmony postfix scans the HUD's transforms, including inactive ones,
 * and passes every text component under a transform whose name contains "hotkey" to
 * StackCountText.HideMaximum.
 */
using UnityEngine;

namespace CleanStacks
{
    [HarmonyLib.HarmonyPatch(typeof(Hud), "Update")]
    internal static class Hud_Update_Patch
    {
        private static void Postfix(Hud __instance)
        {
            if (__instance == null) return;

            foreach (var t in __instance.GetComponentsInChildren<Transform>(true))
            {
                if (t == null || string.IsNullOrEmpty(t.name)) continue;
                // The name is lowercased before matching, so a transform named "HotkeyBar" or
                // "HOTKEY" also qualifies.
                if (!t.name.ToLowerInvariant().Contains("hotkey")) continue;

                foreach (var component in t.GetComponentsInChildren<TMPro.TMP_Text>(true))
                {
                    StackCountText.HideMaximum(component);
                }
            }
        }
    }
}
