using BepInEx;
using System.Reflection;
using HarmonyLib;
using System.IO;
using OtherLoader;
using BepInEx.Logging;
using UnityEngine;

namespace DalbeTia.Destiny2Sparrow
{
    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
    public partial class Destiny2SparrowPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// BasePath is set once from the plugin DLL's folder, so the asset bundle is looked up next
        /// to the DLL wherever it is installed.
        /// </summary>
        static Destiny2SparrowPlugin() => BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private void Awake()
        {
            Logger = base.Logger;
            // Patches are applied before the bundle is registered, so they are in place when the
            // item loads.
            LoadAssets();
        }

        private void LoadAssets()
        {
            //Hook
            var harmony = Harmony.CreateAndPatchAll(System.Reflection.Assembly.GetExecutingAssembly(), "DalbeTia.Destiny2Sparrow");

            //Other Loader
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "DalbeTia.Destiny2Sparrow", "", "", "sparrow", "");

        }
    }
}
