using System.IO;
using System.Reflection;
using BepInEx;
using HarmonyLib;
using OtherLoader;
using UnityEngine;

namespace DalbeTia.Destiny2Sparrow
{
	[BepInPlugin("DalbeTia.Destiny2Sparrow", "DalbeTia's Destiney2Sparrow ", "1.0.0.0")]
    public partial class Destiny2SparrowPlugin : BaseUnityPlugin
    {
        static Destiny2SparrowPlugin()
        {
            // Resolved once from the assembly's own location, so assets load from the plugin
            // folder wherever it is installed.
            BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        private void Awake()
        {
            Logger = base.Logger;
            LoadAssets();
        }

        private void LoadAssets()
        {
            // Harmony patches are applied before the direct load is registered.
            Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), "DalbeTia.Destiny2Sparrow");
            // Only the "sparrow" bundle in the plugin folder is registered; the other slots are
            // left empty.
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "DalbeTia.Destiny2Sparrow", "", "", "sparrow", "");
        }
    }
}
