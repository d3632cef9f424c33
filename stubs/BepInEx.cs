// Stand-in for BepInEx: its plug-in attribute, base class and loader.
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Discards its arguments, unlike BepInEx, which keeps them as properties.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new();
    }

    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }

    public static class Chainloader
    {
        public static Component Load(string assembly) =>
            new GameObject(assembly).AddComponent(Assembly.Load(assembly).GetTypes().Single(t => t.IsDefined(typeof(BepInPlugin))));
    }
}
