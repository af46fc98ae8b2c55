/*
 * Pauses the game and shows the quit dialog on Escape or on a button press, and Continue resumes.
 * Play restores Time.timeScale before loading, since a paused timescale would carry into the
 * loaded scene.
 */
using UnityEngine;

public class UserActions_Menu : MonoBehaviour
{
    public GameObject canvasOut;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Action_Escape();
        }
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
        Application.LoadLevel("Middle Scene");
    }
}
