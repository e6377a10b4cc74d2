// Stand-in for the Unity Ads service, not the service: an ad is ready unless a test turns that
// off, and the placements shown are printed and recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready = true;
        public static readonly List<string> shown = new List<string>();

        public static bool IsReady(string placementId) => ready;

        public static void Show(string placementId)
        {
            shown.Add(placementId);
            Console.WriteLine("Advertisement: " + placementId);
        }
    }
}
