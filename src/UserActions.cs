/*
 * Handles button and key input during play. Pause and the exit dialog freeze the game by setting
 * Time.timeScale to 0 and pausing Data.gameSound. Continue, Restart, Menu and the last tutorial
 * step set it back to 1. The three tutorial canvases are stepped through in order, and the last
 * one stores the tutorial flag in CommonData.
 */
using UnityEngine;

public class UserActions : MonoBehaviour {

    public GameObject floor;

    public GameObject canvasTutorial_1;
    public GameObject canvasTutorial_2;
    public GameObject canvasTutorial_3;
    public GameObject canvasPause;
    public GameObject canvasOut;
    public GameObject canvasLoose;
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The exit dialog is never opened over the lose screen.
            if (canvasLoose.activeSelf)
                return;
            Action_Escape();
        }
	}

    public void Action_Escape()
    {
        Data.gameSound.Pause();
        Time.timeScale = 0;
        canvasOut.SetActive(true);        
    }

    public void Action_Out()
    {
        Application.Quit();
    }

    public void Action_Click()
    {
        RectangleGenerator.IsTouched = true;
    }

    public void Action_Restart()
    {        
        // Time.timeScale is global and persists across scene loads, so it is reset before loading;
        // otherwise the new scene would start frozen.
        Time.timeScale = 1;        
        floor.GetComponent<FloorController>().isInvisible = false;

        Application.LoadLevel("Game Play");        
    }

    public void Action_Menu()
    {        
        Time.timeScale = 1;        
        floor.GetComponent<FloorController>().isInvisible = false;

        Application.LoadLevel("Menu");        
    }

    public void Action_Tutorial1Ok()
    {
        canvasTutorial_1.SetActive(false);
        canvasTutorial_2.SetActive(true);
    }
    public void Action_Tutorial2Ok()
    {
        canvasTutorial_2.SetActive(false);
        canvasTutorial_3.SetActive(true);
    }
    public void Action_Tutorial3Ok()
    {
        CommonData.IsTutorialShowed = 1;
        CommonData.SaveTutorialShowed();
        Time.timeScale = 1;
        canvasTutorial_3.SetActive(false);
    }

    public void Action_Pause()
    {
        Data.gameSound.Pause();

        Time.timeScale = 0;

        canvasPause.SetActive(true);                
    }

    public void Action_Continue()
    {
        Data.gameSound.Play();

        Time.timeScale = 1;

        // Closes both the pause and exit canvases, so this also returns from the Escape dialog.
        canvasPause.SetActive(false);
        canvasOut.SetActive(false);
    }
}
