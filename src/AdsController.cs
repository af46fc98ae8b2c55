using UnityEngine.Advertisements;

/// <summary>
/// Shows rewarded videos through the ad service and reports a video watched to the end.
/// </summary>
public class AdsController
{
    public delegate void OnVideoFinished();

    /// <summary>
    /// Called only when a video was watched to the end.
    /// </summary>
    public OnVideoFinished onVideoFinished;

    static AdsController instance;

    public static AdsController Instance()
    {
        if (instance == null) instance = new AdsController();
        return instance;
    }

    public void TryToShowVideoBanner()
    {
        // With no ready ad nothing is shown and nothing is paid.
        if (!Advertisement.IsReady()) return;

        Advertisement.Show(null, new ShowOptions { resultCallback = _HandleShowResult });
    }

    void _HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished && onVideoFinished != null)
        {
            onVideoFinished();
        }
    }
}
