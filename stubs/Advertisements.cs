// Stand-in for Unity Ads (UnityEngine.Advertisements): ready once initialised; Show answers the result
// that the host sets (Finished unless set) and logs what was shown. No ad is fetched or played.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId) { isInitialized = true; }

		public static bool IsReady() { return isInitialized; }

		public static bool IsReady(string placementId) { return isInitialized; }

		public static void Show(string placementId = null, ShowOptions showOptions = null)
		{
			if (!isInitialized) return;
			Debug.Log("Advertisement.Show: " + (placementId ?? "video") + " -> " + Host.AdResult);
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(Host.AdResult);
		}
	}
}
