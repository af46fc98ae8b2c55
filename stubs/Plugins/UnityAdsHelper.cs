// Stand-in for the Unity Ads helper script: Initialize only.
using UnityEngine.Advertisements;

public static class UnityAdsHelper
{
    /// <summary>
    /// Starts the ad service with the settings' Android game id and test mode. No settings asset
    /// ships, so a new UnityAdsSettings gives its defaults.
    /// </summary>
    public static void Initialize()
    {
        UnityAdsSettings settings = new UnityAdsSettings();
        Advertisement.Initialize(settings.androidGameId, settings.enableTestMode);
    }
}
