// Stand-in for HarmonyX's Harmony.CreateAndPatchAll, which Lib.Harmony lacks: it hands on to Lib.Harmony.
using System.Reflection;

namespace HarmonyLib
{
    public static class HarmonyX
    {
        extension(Harmony)
        {
            public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
            {
                var harmony = new Harmony(harmonyInstanceId);
                harmony.PatchAll(assembly);
                return harmony;
            }
        }
    }
}
