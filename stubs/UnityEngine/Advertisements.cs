// Stand-in for the Unity Ads service (UnityEngine.Advertisements): it shows nothing, prints
// which ad plays and reports a rewarded video as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Show(string placementId)
        {
            Console.WriteLine("Anúncio: " + placementId);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Show(placementId);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
