using BepInEx;
using UnityEngine;

var plugin = Chainloader.Load("CleanStacks");

// Plays the game: a text per count, in all three places.
var hud = new GameObject("Hud").AddComponent<Hud>();
var bar = hud.gameObject.AddComponent<HotkeyBar>();
var grid = hud.gameObject.AddComponent<InventoryGrid>();
var texts = args.Select(_ => new GameObject("HotkeyAmount").AddComponent<TMPro.TMP_Text>()).ToArray();
bar.m_elements = grid.m_elements = Array.ConvertAll(texts, t => new Element { m_amount = t });
foreach (var text in texts) text.transform.SetParent(hud.transform);

Show();
UnityEngine.Object.Destroy(plugin);
Show();

void Show()
{
    foreach (var (place, refresh) in new (string, Action)[] { ("hotbar", bar.UpdateIcons), ("inventory", grid.UpdateGui), ("HUD", hud.Update) })
    {
        // Written anew, so each place shows only its own cut.
        for (var i = 0; i < args.Length; i++) texts[i].text = args[i];
        refresh();
        Console.WriteLine($"{place}: {string.Join(" | ", texts.Select(t => t.text))}");
    }
}
