using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Initialises Unity Ads with this platform's game id on Start, and shows ads with one callback
/// per result.
/// </summary>
public class UnityAdsHelper : MonoBehaviour {
    public delegate void adsAccton();

    public string iosGameID;
    public string androidGameID;
    public bool enableTestMode;
    public bool showInfoLogs;
    public bool showDebugLogs;
    public bool showWarningLogs = true;
    public bool showErrorLogs = true;

    private static UnityAdsHelper instance;

    void Start() {
        instance = this;
        string gameID = Application.platform == RuntimePlatform.IPhonePlayer ? iosGameID : androidGameID;
        if (!Advertisement.isSupported) {
            LogWarning("Unity Ads is not supported on this platform.");
        } else if (string.IsNullOrEmpty(gameID)) {
            LogError("No game ID is set for this platform.");
        } else {
            LogDebug("Initializing Unity Ads with game ID " + gameID + (enableTestMode ? " in test mode." : "."));
            Advertisement.Initialize(gameID, enableTestMode);
        }
    }

    public static bool isShowing { get { return Advertisement.isShowing; } }
    public static bool isSupported { get { return Advertisement.isSupported; } }
    public static bool isInitialized { get { return Advertisement.isInitialized; } }

    public static bool IsReady() {
        return IsReady(null);
    }

    /// <summary>
    /// A null or empty zone asks about the default one.
    /// </summary>
    public static bool IsReady(string zoneID) {
        if (string.IsNullOrEmpty(zoneID)) return Advertisement.IsReady();
        return Advertisement.IsReady(zoneID);
    }

    public static void ShowAd() {
        ShowAd(null, null, null, null);
    }

    /// <summary>
    /// An ad that is not ready counts as failed.
    /// </summary>
    public static void ShowAd(string zoneID, adsAccton finished, adsAccton skipped, adsAccton failed) {
        ShowAdWithContinue(zoneID, finished, skipped, failed, failed);
    }

    /// <summary>
    /// Calls finished, skipped or failed for the ad's result; when no ad is ready, calls notReady
    /// instead, so the game can go on without one.
    /// </summary>
    public static void ShowAdWithContinue(string zoneID, adsAccton finished, adsAccton skipped, adsAccton failed, adsAccton notReady) {
        if (string.IsNullOrEmpty(zoneID)) zoneID = null;
        if (!IsReady(zoneID)) {
            LogWarning("Unable to show ad. The ad placement zone " + zoneID + " is not ready.");
            if (notReady != null) notReady();
            return;
        }
        ShowOptions options = new ShowOptions();
        options.resultCallback = delegate (ShowResult result) {
            LogDebug("Ad result: " + result);
            adsAccton callback = result == ShowResult.Finished ? finished : result == ShowResult.Skipped ? skipped : failed;
            if (callback != null) callback();
        };
        Advertisement.Show(zoneID, options);
    }

    static void LogDebug(string message) {
        if (instance != null && (instance.showDebugLogs || instance.showInfoLogs)) Debug.Log("UnityAdsHelper: " + message);
    }

    static void LogWarning(string message) {
        if (instance == null || instance.showWarningLogs) Debug.LogWarning("UnityAdsHelper: " + message);
    }

    static void LogError(string message) {
        if (instance == null || instance.showErrorLogs) Debug.LogError("UnityAdsHelper: " + message);
    }
}
