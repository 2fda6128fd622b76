// Stand-in for the game's OtherLoader mod: it records each direct load, and loading the bundles is left to the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OtherLoader
{
    public class OtherLoader
    {
        /// <summary>Each registration: its guid and the path of each bundle it names, in load order.</summary>
        public static readonly List<(string Guid, string[] Bundles)> DirectLoads = new();

        public static void RegisterDirectLoad(string folderPath, string guid, string dependancies, string loadFirst, string loadAny, string loadLast)
        {
            var bundles = string.Join(",", loadFirst, loadAny, loadLast).Split(',', StringSplitOptions.RemoveEmptyEntries);
            DirectLoads.Add((guid, bundles.Select(bundle => Path.Combine(folderPath, bundle)).ToArray()));
        }
    }
}
