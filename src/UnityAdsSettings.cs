/*
 * Asset holding Unity Ads game IDs, test mode and log switches. The constructor fills both IDs
 * from the default constants, so a new asset starts with those values until edited.
 */
using UnityEngine;

public class UnityAdsSettings : ScriptableObject {
    // https://unityads.unity3d.com/help/project/gamereport#gameIds
    public const string defaultIosGameId = "YOUR_IOS_GAME_ID";
    public const string defaultAndroidGameId = "YOUR_ANDROID_GAME_ID";
    public string iosGameId;
    public string androidGameId;
    public bool showInfoLogs;
    public bool showDebugLogs;
    public bool enableTestMode = true;
    public bool showWarningLogs = true;
    public bool showErrorLogs = true; 

    public UnityAdsSettings()
    {
        this.iosGameId = defaultIosGameId;
        this.androidGameId = defaultAndroidGameId;
    }
}
