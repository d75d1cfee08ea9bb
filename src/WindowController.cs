/*
 * Handles window-control buttons. Close quits the application. Maximize and windowed record 1 or 2
 * in the static WindowState and swap which of the two window buttons is visible. The full-screen
 * pair sets Screen.fullScreen and swaps ButtonOn and ButtonOff. Start chooses the visible
 * full-screen button from GameStatusScript.fullScreenOn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WindowController : MonoBehaviour
{
    public GameObject WindowCanvas;

    /// <summary>
    /// Static so other scripts can read the choice. WindowStatefloat mirrors it every frame for the
    /// Inspector.
    /// </summary>
    public static float WindowState;
    public float WindowStatefloat;

    public bool FullScreenBool;

    public GameObject ButtonMinimize;
    public GameObject ButtonWindowed;
    public float ButtonCooldown;

    public GameObject ButtonOn;
    public GameObject ButtonOff;

    void Start()
    {
        // A fullScreenOn value other than 0 or 1 leaves both buttons as they are in the scene.
        if (GameStatusScript.fullScreenOn == 0)
        {
            ButtonOn.SetActive(true);
            ButtonOff.SetActive(false);
        }
        if (GameStatusScript.fullScreenOn == 1)
        {
            ButtonOn.SetActive(false);
            ButtonOff.SetActive(true);
        }
        ButtonCooldown = 0;
    }

    void Update()
    {
        WindowStatefloat = WindowState;
    }

    public void CloseWindowButton()
    {
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
    }

    public void MaximizeWindowButton()
    {
        WindowState = 1;
        ButtonMinimize.SetActive(true);
        ButtonWindowed.SetActive(false);
    }

    public void MinimizeWindowButton()
    {

    }

    public void WindowedWindowButton()
    {
        WindowState = 2;
        ButtonMinimize.SetActive(false);
        ButtonWindowed.SetActive(true);
    }

    public void FullScreenVoid(bool FullScreenBool)
    {
    }

    /// <summary>
    /// While started, holds ButtonCooldown at 1 for 0.2 s.
    /// </summary>
    public IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1f;
        yield return new WaitForSeconds(.2f);
        ButtonCooldown = 0f;
    }

    /// <summary>
    /// Changes the screen and the buttons but not GameStatusScript.fullScreenOn, which Start reads
    /// to choose the visible button.
    /// </summary>
    public void FullScreenOnVoid()
    {
        Screen.fullScreen = true;
        ButtonOn.SetActive(false);
        ButtonOff.SetActive(true);
        Debug.Log("fullScrrenOn");
    }

    public void FullScreenOffVoid()
    {
        Screen.fullScreen = false;
        ButtonOn.SetActive(true);
        ButtonOff.SetActive(false);
        Debug.Log("fullScrrenOff");
    }
}
