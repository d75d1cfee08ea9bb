/*
 * Plays full-screen fades on a dark overlay image. Other code requests a fade by setting the
 * static flag ClearLevel, ExitPanel or StartStages to 1. FixedUpdate polls these flags and starts
 * the matching coroutine. The clear-level and exit-panel fades ramp the overlay from transparent
 * to opaque and leave it shown. The start-stages fade begins opaque, clears, then hides the image.
 * Every coroutine holds GlidaSC.ToEvent at 1 while it runs and sets it back to 0 at its end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TransitionController : MonoBehaviour
{
    public GameObject TransitionImage;
    public Image TransitionSprite;

    /// <summary>
    /// Static, so other scripts can set these flags. Each paired *float field copies its flag every
    /// physics step so the value shows in the Inspector.
    /// </summary>
    public static float ClearLevel;
    public float ClearLevelfloat;
    public static float ExitPanel;
    public float ExitPanelfloat;
    public static float StartStages;
    public float StartStagesfloat;


    void Start()
    {
        // StartStages is not reset here, so a value of 1 already set before Start still plays on
        // the first FixedUpdate.
        ClearLevel = 0;
        ExitPanel = 0;

        TransitionImage.SetActive(false);
    }

    void FixedUpdate()
    {
        ClearLevelfloat = ClearLevel;
        ExitPanelfloat = ExitPanel;
        StartStagesfloat = StartStages;

        // Each coroutine clears its flag as it starts, so one request runs one copy.
        if (ClearLevel == 1)
        {
            // A new request while a fade is running starts a second coroutine. Both then write
            // TransitionSprite.color, and whichever finishes first sets ToEvent to 0.
            StartCoroutine(TransitionClearLevel());
        }
        if (ExitPanel == 1)
        {
            StartCoroutine(TransitionExitPanel());
        }
        if (StartStages == 1)
        {
            StartCoroutine(TransitionStartStages());
        }
    }

    /// <summary>
    /// Cancels pending clear-level and exit-panel requests but leaves StartStages as it is.
    /// </summary>
    void ClearTransition()
    {
        ClearLevel = 0;
        ExitPanel = 0;
    }

    IEnumerator TransitionClearLevel()
    {
        GlidaSC.ToEvent = 1;
        ClearLevel = 0;
        yield return new WaitForSeconds(0.1f);

        // The overlay stays inactive through both 0.1 s waits, and its alpha is zeroed before
        // activation so it appears fully transparent.
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 0f);

        yield return new WaitForSeconds(0.1f);

        TransitionImage.SetActive(true);

        // Four 0.1 s steps (50, 90, 135, 185 of 255), then 225/255 and opaque are set in the same
        // frame. The screen is fully covered 0.2 + 0.4 = 0.6 s after the coroutine starts.
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 50/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 90/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 135/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 185/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 225/255f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 1f);
        yield return new WaitForSeconds(0.5f);

        // ToEvent clears at about 1.1 s. The overlay stays active and opaque;
        // TransitionStartStages hides it.
        GlidaSC.ToEvent = 0;
    }
    IEnumerator TransitionExitPanel()
    {
        // Same sequence and timings as TransitionClearLevel; only the flag it clears differs.
        GlidaSC.ToEvent = 1;
        ExitPanel = 0;
        yield return new WaitForSeconds(0.1f);

        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 0f);

        yield return new WaitForSeconds(0.1f);

        TransitionImage.SetActive(true);

        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 50/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 90/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 135/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 185/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 225/255f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 1f);
        yield return new WaitForSeconds(0.5f);

        GlidaSC.ToEvent = 0;
    }

    IEnumerator TransitionStartStages()
    {
        GlidaSC.ToEvent = 1;
        StartStages = 0;
        // Made opaque before activation so the first frame shown is fully covered, with no
        // transparent flash.
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 1f);
        TransitionImage.SetActive(true);

        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 1f);

        yield return new WaitForSeconds(0.1f);

        // Alpha steps 225, 135, 90 and 50 of 255, then reaches 0 in the same frame, 0.4 s after
        // start. The image is hidden and ToEvent cleared 0.5 s later, at about 0.9 s.
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 225/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 135/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 90/255f); yield return new WaitForSeconds(0.1f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 50/255f);
        TransitionSprite.color = new Vector4(29/255f, 26/255f, 26/255f, 0f);
        yield return new WaitForSeconds(0.5f);
        TransitionImage.SetActive(false);
        GlidaSC.ToEvent = 0;
    }
}
