/*
 * Handles the choices on a retry panel: one sets GameStatusScript.LoadData to 1, one starts a
 * timed return to the main menu, one quits. Update mirrors both static flags into instance floats
 * each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PanelRetryController : MonoBehaviour
{
    public GameObject PanelRetry;
    public static float OnRetryPanel;
    public float OnRetryPanelfloat;

    public static float ToRetry;
    public float ToRetryfloat;

    // Start is called before the first frame update
    void Start()
    {
        OnRetryPanel = 0;
        ToRetry = 0;
        PanelRetry.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        OnRetryPanelfloat = OnRetryPanel;
        ToRetryfloat = ToRetry;
    }

    public void ChoiceAVoid()
    {
        GameStatusScript.LoadData = 1;
    }

    public void ChoiceBVoid()
    {
        StartCoroutine(ToMainMenuVoid());
    }

    public void ExitGameVoid()
    {
        Application.Quit();
    }

    public void LoadSceneVoid()
    {
        SceneManager.LoadScene("MainMenu");
    }

    IEnumerator ToMainMenuVoid()
    {
        // ExitPanel stays at 1 for just 0.1 seconds; the scene loads 1.5 seconds later, 1.6
        // seconds after the click, with ToEvent cleared first.
        TransitionController.ExitPanel = 1;
        yield return new WaitForSeconds(0.1f);
        TransitionController.ExitPanel = 0;
        yield return new WaitForSeconds(1.50f);

        GlidaSC.ToEvent = 0;
        LoadSceneVoid();
    }
}
