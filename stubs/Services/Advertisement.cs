// Stand-in for the Unity Ads service: no ads are served here. Show prints the placement and
// reports a finished view, as a viewer who watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		public static bool IsReady() { return initialized; }

		public static void Show(string placementId, ShowOptions options)
		{
			Engine.Log("Ad: " + placementId);
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
