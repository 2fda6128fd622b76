// Stand-in for the BepInEx plugin loader: the plugin attribute, the plugin base class and its log source.
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class BepInPlugin(string GUID, string Name, string Version) : System.Attribute
    {
        public string GUID { get; } = GUID;
        public string Name { get; } = Name;
        public string Version { get; } = Version;
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected Logging.ManualLogSource Logger { get; }

        protected BaseUnityPlugin() => Logger = new Logging.ManualLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public string SourceName { get; } = sourceName;
    }
}
