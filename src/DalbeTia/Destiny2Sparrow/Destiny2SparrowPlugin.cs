using System.IO;
using System.Reflection;
using BepInEx;
using HarmonyLib;
using OtherLoader;
using BepInEx.Logging;
using UnityEngine;

namespace DalbeTia.Destiny2Sparrow
{
	[BepInPlugin("DalbeTia.Destiny2Sparrow", "DalbeTia's Destiney2Sparrow ", "1.0.0.0")]
    public partial class Destiny2SparrowPlugin : BaseUnityPlugin
    {
        public static string BasePath;
        public static new ManualLogSource Logger;

        /// <summary>
        /// BasePath is set once from the plugin DLL's folder, so the asset bundle is looked up next
        /// to the DLL wherever it is installed.
        /// </summary>
        static Destiny2SparrowPlugin()
        {
            // Resolved once from the assembly's own location, so assets load from the plugin
            // folder wherever it is installed.
            BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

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
            // Harmony patches are applied before the direct load is registered.
            Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), "DalbeTia.Destiny2Sparrow");
            //Other Loader
            // Only the "sparrow" bundle in the plugin folder is registered; the other slots are
            // left empty.
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "DalbeTia.Destiny2Sparrow", "", "", "sparrow", "");
        }
    }
}
