using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the fade overlay from static flags that any script can set to 1 to request a transition.
/// </summary>
public class TransitionController : MonoBehaviour
{
    public GameObject TransitionImage;
    public Image TransitionSprite;

    /// <summary>
    /// Static flags are shared by every instance; the float copies below only mirror them for the
    /// Inspector.
    /// </summary>
    public static float ClearLevel;
    public float ClearLevelfloat;
    public static float ExitPanel;
    public float ExitPanelfloat;
    public static float StartStages;
    public float StartStagesfloat;


    void Start()
    {
        ClearLevel = 0;
        // StartStages is not reset here, so a request set before this Start still plays.
        ExitPanel = 0;

        TransitionImage.SetActive(false);
    }

    void FixedUpdate()
    {
        ClearLevelfloat = ClearLevel;
        ExitPanelfloat = ExitPanel;
        StartStagesfloat = StartStages;

        float newGame = GameStatusScript.NewGame;

        // Each coroutine clears its flag as it starts, so one request runs one copy.
        if (ClearLevel == 1)
        {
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

    void ClearTransition()
    {
        ClearLevel = 0;
        ExitPanel = 0;
    }

    /// <summary>
    /// Fades the overlay from clear to opaque over about 0.6 s and leaves it showing.
    /// </summary>
    IEnumerator TransitionClearLevel()
    {
        // GlidaSC.ToEvent is 1 for the whole fade and set back to 0 at the end.
        GlidaSC.ToEvent = 1;
        ClearLevel = 0;
        yield return new WaitForSeconds(0.1f);

                Color Transparency = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0f);
        TransitionSprite.color = Transparency;

        yield return new WaitForSeconds(0.1f);

        TransitionImage.SetActive(true);

        Color Transparency2 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.19607843f);
        TransitionSprite.color = Transparency2; yield return new WaitForSeconds(0.1f);
        Color Transparency3 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.3529412f);
        TransitionSprite.color = Transparency3; yield return new WaitForSeconds(0.1f);
        Color Transparency4 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.5294118f);
        TransitionSprite.color = Transparency4; yield return new WaitForSeconds(0.1f);
        Color Transparency5 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.7254902f);
        TransitionSprite.color = Transparency5; yield return new WaitForSeconds(0.1f);
        // This value is overwritten at once by full opacity, with no wait between.
        Color Transparency6 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.88235295f);
        TransitionSprite.color = Transparency6;
        Color Transparency1 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 1f);
        TransitionSprite.color = Transparency1;
        yield return new WaitForSeconds(0.5f);

        GlidaSC.ToEvent = 0;
    }
    /// <summary>
    /// Same fade-to-opaque sequence as the clear-level transition, started by the ExitPanel flag.
    /// </summary>
    IEnumerator TransitionExitPanel()
    {
        GlidaSC.ToEvent = 1;
        ExitPanel = 0;
        yield return new WaitForSeconds(0.1f);

        Color Transparency = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0f);
        TransitionSprite.color = Transparency;

        yield return new WaitForSeconds(0.1f);

        TransitionImage.SetActive(true);

        Color Transparency2 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.19607843f);
        TransitionSprite.color = Transparency2; yield return new WaitForSeconds(0.1f);
        Color Transparency3 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.3529412f);
        TransitionSprite.color = Transparency3; yield return new WaitForSeconds(0.1f);
        Color Transparency4 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.5294118f);
        TransitionSprite.color = Transparency4; yield return new WaitForSeconds(0.1f);
        Color Transparency5 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.7254902f);
        TransitionSprite.color = Transparency5; yield return new WaitForSeconds(0.1f);
        Color Transparency6 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.88235295f);
        TransitionSprite.color = Transparency6;
        Color Transparency1 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 1f);
        TransitionSprite.color = Transparency1;
        yield return new WaitForSeconds(0.5f);

        GlidaSC.ToEvent = 0;
    }

    /// <summary>
    /// Starts fully opaque and fades to clear, then hides the overlay, for entering a stage.
    /// </summary>
    IEnumerator TransitionStartStages()
    {
        GlidaSC.ToEvent = 1;
        StartStages = 0;
        // Colour is set before the image is activated so it never shows a frame with an old alpha.
        Color Transparency1 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 1f);
        TransitionSprite.color = Transparency1;
        TransitionImage.SetActive(true);

        Color Transparency = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 1f);
        TransitionSprite.color = Transparency;

        yield return new WaitForSeconds(0.1f);

        Color Transparency6 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.88235295f);
        TransitionSprite.color = Transparency6; yield return new WaitForSeconds(0.1f);
        Color Transparency4 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.5294118f);
        TransitionSprite.color = Transparency4; yield return new WaitForSeconds(0.1f);
        Color Transparency3 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.3529412f);
        TransitionSprite.color = Transparency3; yield return new WaitForSeconds(0.1f);
        // Set and overwritten at once by alpha 0, with no wait between.
        Color Transparency5 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0.19607843f);
        TransitionSprite.color = Transparency5;
        Color Transparency2 = new Vector4(0.11372549f, 0.101960786f, 0.101960786f, 0f);
        TransitionSprite.color = Transparency2;
        yield return new WaitForSeconds(0.5f);
        TransitionImage.SetActive(false);
        GlidaSC.ToEvent = 0;
    }
}
