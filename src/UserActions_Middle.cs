/*
 * Handles the buttons of the screen before a round: the pause and quit dialog, buying a life with
 * saved score, watching an ad for score, and loading "Game Play" in the background while a
 * progress bar fills. After a purchase it redraws the lives and the price itself, with the same
 * logic as Init_Middle.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UserActions_Middle : MonoBehaviour
{
    public GameObject canvasLoader;
    public GameObject canvasAds;
    public Image progressBar;
    public AsyncOperation asyncOperator;

    public Text textScore;
    public Text textPrize;
    public GameObject[] livesImages;

    public GameObject canvasOut;
  
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Action_Escape();
        }

        // Until LoadScene assigns asyncOperator, reading progress throws, and the empty catch
        // leaves the bar as it is.
        try { progressBar.fillAmount = asyncOperator.progress; }
        catch (Exception){ }
    }

    public void Action_Escape()
    {
        Time.timeScale = 0;
        canvasOut.SetActive(true);
    }

    public void Action_Out()
    {
        Application.Quit();
    }
    public void Action_Continue()
    {
        Time.timeScale = 1;
        canvasOut.SetActive(false);
    }

    public void Action_Play()
    {
        Time.timeScale = 1;

        LoadScene();
    }

    /// <summary>
    /// For example, 4 lives and a score of 12000 against a price of 10000 leave a score of 2000, 5
    /// lives and a new price of 15000. At 10 lives the early return blocks buying.
    /// </summary>
    public void Action_Buy()
    {
        if (CommonData.LivesCount > 9) return;

        if (CommonData.Score >= Data_Middle.PrizeLive)
        {
            CommonData.Score -= Data_Middle.PrizeLive;
            CommonData.SaveScore();

            textScore.text = CommonData.Score + "";

            CommonData.LivesCount++;
            CommonData.SaveLivesCount();

            InitLives();
            InitPrize();
        }
    }

    public void Action_Watch()
    {
        // The callback is set before the video is requested, so the 1000-point reward in
        // _AfterShow depends on AdsController invoking onVideoFinished.
        AdsController.Instance().onVideoFinished = _AfterShow;
        AdsController.Instance().TryToShowVideoBanner();
    }

    void _AfterShow()
    {
        CommonData.Score += 1000;
        CommonData.SaveScore();

        textScore.text = CommonData.Score + "";
    }

    public void Action_AdsOk()
    {
        canvasAds.SetActive(false);
    }

    void InitLives()
    {
        for (int i = 0; i < CommonData.LivesCount; i++)
        {
            livesImages[i].GetComponent<Image>().color = new Color(1f, 1f, 1f);
        }
    }

    void InitPrize()
    {
        switch (CommonData.LivesCount)
        {
            case 3: { Data_Middle.PrizeLive = 5000; break; }
            case 4: { Data_Middle.PrizeLive = 10000; break; }
            case 5: { Data_Middle.PrizeLive = 15000; break; }
            case 6: { Data_Middle.PrizeLive = 25000; break; }
            case 7: { Data_Middle.PrizeLive = 40000; break; }
            case 8: { Data_Middle.PrizeLive = 80000; break; }
            case 9: { Data_Middle.PrizeLive = 150000; break; }
            case 10: { textPrize.text = string.Empty; return; }
        }

        textPrize.text = Data_Middle.PrizeLive + "";
    }

    public void LoadScene()
    {
        canvasLoader.SetActive(true);
        asyncOperator = Application.LoadLevelAsync("Game Play");
        // With activation allowed, the new scene replaces this one as soon as loading completes.
        asyncOperator.allowSceneActivation = true;
    }
   
}
