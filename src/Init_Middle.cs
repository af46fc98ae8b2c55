/*
 * Fills a screen from CommonData: the life icons, the saved score, the price of the next life, and
 * the per-ore, height and score records. Everything is read once in Start, so later changes to
 * CommonData appear only if another script rewrites these texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Init_Middle : MonoBehaviour
{
    public GameObject[] livesImages;
    public Text textScore;
    public Text textPrize;
    public Text textRecordDiamond;
    public Text textRecordCoal;
    public Text textRecordCopper;
    public Text textRecordGold;
    public Text textRecordIron;
    public Text textRecordRuby;
    public Text textRecordSapphire;
    public Text textRecordUran;
    public Text textRecordHeight;
    public Text textRecordScore;

	void Start ()
    {
        InitLives();

        textScore.text = CommonData.Score + "";
        InitPrize();

        InitRecords();
    }

    void InitRecords()
    {
        textRecordDiamond.text = CommonData.RecordDiamonds + "";
        textRecordCoal.text = CommonData.RecordCoals + "";
        textRecordCopper.text = CommonData.RecordCoppers + "";
        textRecordGold.text = CommonData.RecordGolds + "";
        textRecordIron.text = CommonData.RecordIron + "";
        textRecordRuby.text = CommonData.RecordRuby + "";
        textRecordSapphire.text = CommonData.RecordSapphire + "";
        textRecordUran.text = CommonData.RecordUran + "";
        textRecordHeight.text = CommonData.RecordHeight + "";
        textRecordScore.text = CommonData.RecordScore + "";
    }

    /// <summary>
    /// Only icons 0 to LivesCount-1 turn white and the rest keep their editor colour; livesImages
    /// needs at least LivesCount entries.
    /// </summary>
    void InitLives()
    {
        for (int i = 0; i < CommonData.LivesCount; i++)
        {
            livesImages[i].GetComponent<Image>().color = new Color(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// The price grows with the lives already owned; for example, 5 lives set PrizeLive to 15000.
    /// At 10 lives the text is blanked and PrizeLive keeps its old value. Counts outside 3 to 10
    /// also leave PrizeLive unchanged but still print it.
    /// </summary>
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
}
