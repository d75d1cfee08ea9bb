/*
 * Pauses and resumes the game by setting Time.timeScale to 0 or 1 from the space key or from
 * buttons, showing the pause panel while paused. Paused is static and shared by all instances; the
 * class also returns to the main menu or quits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PanelPauseController : MonoBehaviour
{
    public float ButtonCooldown;
    public static bool Paused;

    public GameObject PanelPause;

    // Start is called before the first frame update
    void Start()
    {
        PanelPause.SetActive(false);
        ButtonCooldown = 0;
        Paused = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The cooldown stops the second branch from resuming in the frame the first one pauses.
        if(Input.GetKeyDown("space") && ButtonCooldown == 0 && Paused == false && GlidaSC.ToEvent == 0)
        {
            PauseGame();
        }

        if(Input.GetKeyDown("space") && ButtonCooldown == 0 && Paused == true && GlidaSC.ToEvent == 0)
        {
            ContinueGame();
        }
    }

    public void PauseGame()
    {
        Time.timeScale = 0;
        Paused = true;
        ButtonCooldown = 1;

        StartCoroutine(ButtonCooldownVoid());
        PanelPause.SetActive(true);
    }

    public void ContinueGame()
    {
        Time.timeScale = 1;
        Paused = false;
        ButtonCooldown = 1;

        StartCoroutine(ButtonCooldownVoid());
        PanelPause.SetActive(false);
    }

    public IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1;
        // A realtime wait is needed because the time scale is 0 while paused; a scaled wait would
        // never end and space would stay locked.
        yield return new WaitForSecondsRealtime(0.2f);
        ButtonCooldown = 0;
    }

    public void toMenuButton()
    {
        // Invoke counts its 0.1 second delay in scaled time, so restoring the scale first lets
        // MainMenu run; the scale also carries over into the loaded scene.
        Time.timeScale = 1;
        TransitionController.ExitPanel = 1;
        Invoke("MainMenu", 0.1f);
    }

    public void ContinueGameVoid()
    {
        ContinueGame();
    }

    public void ExitGameButton()
    {
        Application.Quit();
    }

    public void MainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
