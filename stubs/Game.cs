// Stand-ins for TextMeshPro's text and the game's patched classes.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// Concrete here, with a plain text field, unlike TextMeshPro, whose TMP_Text is abstract.
    /// </summary>
    public class TMP_Text : MonoBehaviour
    {
        public string text;
    }
}

public class Element
{
    public TMPro.TMP_Text m_amount;
}

public class HotkeyBar : MonoBehaviour
{
    public Element[] m_elements;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateIcons()
    {
    }
}

public class InventoryGrid : MonoBehaviour
{
    public Element[] m_elements;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateGui()
    {
    }
}

public class Hud : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update()
    {
    }
}
