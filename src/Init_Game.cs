/*
 * Starts a round: it resets Data.Height and brightens one life icon per CommonData.LivesCount.
 * Unless IsTutorialShowed is 1, it also shows the first tutorial canvas with time frozen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Init_Game : MonoBehaviour
{
    public GameObject canvasTutorial_1;
    public GameObject[] livesImages;

	void Start ()
    {
        Data.Height = 0;
       
        InitLives();

        if (CommonData.IsTutorialShowed == 1) return;

        canvasTutorial_1.SetActive(true);

        Time.timeScale = 0;
    }

    void InitLives()
    {
        for (int i = 0; i < CommonData.LivesCount; i++)
        {
            livesImages[i].GetComponent<Image>().color = new Color(1f, 1f, 1f);
        }
    }
}
