// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no network; every placement is ready once initialized.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static bool isShowing { get; private set; }
		public static bool testMode { get; private set; }
		public static string gameId { get; private set; }

		public static void Initialize(string gameId, bool testMode = false)
		{
			Advertisement.gameId = gameId;
			Advertisement.testMode = testMode;
			isInitialized = !string.IsNullOrEmpty(gameId);
			Debug.Log("Advertisement.Initialize " + gameId + " test=" + testMode);
		}

		public static bool IsReady() { return IsReady(null); }

		public static bool IsReady(string placementId) { return isInitialized && !isShowing; }

		public static void Show() { Show(null, null); }

		public static void Show(string placementId) { Show(placementId, null); }

		public static void Show(ShowOptions showOptions) { Show(null, showOptions); }

		// Ready: the ad "plays" at once (isShowing true only inside Show), then Finished is reported; not ready: Failed.
		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = ShowResult.Failed;
			if (IsReady(placementId))
			{
				isShowing = true;
				Debug.Log("Advertisement.Show " + (placementId ?? "default"));
				isShowing = false;
				result = ShowResult.Finished;
			}
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
		}

		// For tests: back to not initialized.
		public static void Reset()
		{
			isInitialized = isShowing = testMode = false;
			gameId = null;
		}
	}
}
