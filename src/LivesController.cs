/*
 * Counts lost lives during a round and runs the end-of-round score screen. FailTrigger sets the
 * static IsFailed and RectangleGenerator sets IsGameOver, and Update consumes each flag on the
 * next frame it sees it. Each failure greys one life icon until none remain. The next failure, or
 * any game over, freezes time, stops Data.gameSound, shows loseCanvas, computes the weighted total
 * and saves score and records once. While loseCanvas is visible, Update counts each displayed
 * score up in steps of 5 and shows the total only when every counter has reached its target.
 */
using UnityEngine;
using UnityEngine.UI;

public class LivesController : MonoBehaviour
{
    public Text text_Diamonds;
    public Text text_Coals;
    public Text text_Copper;
    public Text text_Gold;
    public Text text_Iron;
    public Text text_Ruby;
    public Text text_Sapphire;
    public Text text_Uran;

    public Text text_HeightScore;
    public Text text_Height;

    public Text text_Total;

    public GameObject loseCanvas;

    public Image[] lives_GameObjects;

    /// <summary>
    /// Lives left that can still absorb a failure; starts at CommonData.LivesCount.
    /// </summary>
    short lives;

    /// <summary>
    /// Static so the trigger and generator scripts can signal without a reference; Update resets
    /// each flag to false when it handles it.
    /// </summary>
    public static bool IsFailed { get; set; }
    public static bool IsGameOver { get; set; }

    /// <summary>
    /// Displayed tally values, raised toward each ore's weighted score while loseCanvas is active.
    /// </summary>
    float score_Diamonds;
    float score_Coals;
    float score_Coppers;
    float score_Golds;
    float score_Irons;
    float score_Rubyes;
    float score_Sapphires;
    float score_Urans;
    float score_Height;

    int total;

    /// <summary>
    /// Guards SetData so the failure path and the game-over path cannot both add the total to
    /// CommonData.Score.
    /// </summary>
    bool dataSaved;

	void Start ()
    {
        lives = (short)CommonData.LivesCount;
    }
	
	void Update ()
    {
        // Update still runs every frame with Time.timeScale at 0, so the tally advances after the
        // freeze; for example, two diamonds give a target of 200, reached after 40 frames.
        if (loseCanvas.activeSelf)
        {
            bool isMax = true;

            if (score_Diamonds < Data.Score_Diamonds * 100)
            {
                isMax = false;

                score_Diamonds += 5;
                text_Diamonds.text = (int)score_Diamonds + "";
            }

            if (score_Coals < Data.Score_Coals * 5)
            {
                isMax = false;

                score_Coals += 5;
                text_Coals.text = (int)score_Coals + "";
            }
            if (score_Coppers < Data.Score_Coppers * 7)
            {
                isMax = false;

                score_Coppers += 5;
                text_Copper.text = (int)score_Coppers + "";
            }
            if (score_Golds < Data.Score_Golds * 70)
            {
                isMax = false;

                score_Golds += 5;
                text_Gold.text = (int)score_Golds + "";
            }
            if (score_Irons < Data.Score_Irons * 15)
            {
                isMax = false;

                score_Irons += 5;
                text_Iron.text = (int)score_Irons + "";
            }
            if (score_Rubyes < Data.Score_Rubyes * 55)
            {
                isMax = false;

                score_Rubyes += 5;
                text_Ruby.text = (int)score_Rubyes + "";
            }
            if (score_Sapphires < Data.Score_Sapphires * 30)
            {
                isMax = false;

                score_Sapphires += 5;
                text_Sapphire.text = (int)score_Sapphires + "";
            }
            if (score_Urans < Data.Score_Urans * 77)
            {
                isMax = false;

                score_Urans += 5;
                text_Uran.text = (int)score_Urans + "";
            }
            if (score_Height < Data.MaxHeight * 50)
            {
                isMax = false;

                score_Height += 5;
                text_HeightScore.text = (int)score_Height + "";
            }

            // isMax stays true only if no counter moved this frame.
            if (isMax)
            { 
                text_Total.text = total + "";
            }
        }

        if (IsFailed)
        {
            IsFailed = false;

            // With 3 lives, failures leave 2, 1 and 0 and grey icons 2, 1 and 0; the fourth
            // failure ends the round.
            if (lives > 0)
            {
                lives--;

                lives_GameObjects[lives].color = new Color(0.4f, 0.4f, 0.4f);
            }
            else
            {
                Time.timeScale = 0;

                Data.gameSound.Stop();

                loseCanvas.SetActive(true);

                ComputeTotal();

                SetData();
            }
        }

        if (IsGameOver)
        {
            IsGameOver = false;

            foreach (var item in lives_GameObjects)
            {
                item.color = new Color(0.4f, 0.4f, 0.4f);
            }

            Time.timeScale = 0;

            Data.gameSound.Stop();

            loseCanvas.SetActive(true);

            ComputeTotal();

            SetData();
        }
    }

    /// <summary>
    /// Weights per unit are diamond 100, coal 5, copper 7, gold 70, iron 15, ruby 55, sapphire 30,
    /// uran 77 and height 50. For example, 2 diamonds, 3 coal and height 4 give 200 + 15 + 200 =
    /// 415, truncated to int. The tally targets in Update use the same weights.
    /// </summary>
    void ComputeTotal()
    {
        total = (int)(Data.Score_Diamonds * 100 + Data.Score_Coals * 5 + Data.Score_Coppers * 7 + Data.Score_Golds * 70 + Data.Score_Irons * 15 + Data.Score_Rubyes * 55 + Data.Score_Sapphires * 30 + Data.Score_Urans * 77 + Data.MaxHeight * 50);
    }

    /// <summary>
    /// Adds total to the saved score, then raises each record only when this round beats it and
    /// saves just the changed ones; ore records store the round's values truncated to int.
    /// </summary>
    void SetData()
    {
        if (!dataSaved)
        {
            CommonData.Score += total;
            CommonData.SaveScore();

            if (CommonData.RecordScore < total)
            {
                CommonData.RecordScore = total;
                CommonData.SaveRecordScore();
            }

            if (CommonData.RecordUran < Data.Score_Urans)
            {
                CommonData.RecordUran = (int)Data.Score_Urans;
                CommonData.SaveRecordUran();
            }
            if (CommonData.RecordSapphire < Data.Score_Sapphires)
            {
                CommonData.RecordSapphire = (int)Data.Score_Sapphires;
                CommonData.SaveRecordSapphire();
            }
            if (CommonData.RecordRuby < Data.Score_Rubyes)
            {
                CommonData.RecordRuby = (int)Data.Score_Rubyes;
                CommonData.SaveRecordRuby();
            }
            if (CommonData.RecordIron < Data.Score_Irons)
            {
                CommonData.RecordIron = (int)Data.Score_Irons;
                CommonData.SaveRecordIron();
            }
            if (CommonData.RecordGolds < Data.Score_Golds)
            {
                CommonData.RecordGolds = (int)Data.Score_Golds;
                CommonData.SaveRecordGolds();
            }
            if (CommonData.RecordCoppers < Data.Score_Coppers)
            {
                CommonData.RecordCoppers = (int)Data.Score_Coppers;
                CommonData.SaveRecordCoppers();
            }
            if (CommonData.RecordCoals < Data.Score_Coals)
            {
                CommonData.RecordCoals = (int)Data.Score_Coals;
                CommonData.SaveRecordCoals();
            }
            if (CommonData.RecordDiamonds < Data.Score_Diamonds)
            {
                CommonData.RecordDiamonds = (int)Data.Score_Diamonds;
                CommonData.SaveRecordDiamonds();
            }
            if (CommonData.RecordHeight < Data.MaxHeight)
            {
                CommonData.RecordHeight = Data.MaxHeight;
                CommonData.SaveRecordHeight();
            }

            dataSaved = true;
        }
    }
}
