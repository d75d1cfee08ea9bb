using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IntroController : MonoBehaviour
{
    /// <summary>
    /// Intro phase kept as a static: 0 while the opening fade runs, 2 once TransitionIntro
    /// finishes, and 1 after Update has started the dialogue. Start resets it because a static
    /// keeps its value when the scene is loaded again.
    /// </summary>
    public static float IntroStatic;
    /// <summary>
    /// Copy of IntroStatic refreshed each FixedUpdate, so the phase can be watched in the
    /// Inspector.
    /// </summary>
    public float Introfloat;

    public GameObject imageText;

    public Text zoneText;

    /// <summary>
    /// Dialogue lines shown in order by index. FixedUpdate reads lines[index] on every step, so the
    /// array needs at least one entry.
    /// </summary>
    [TextArea(5, 20)]
    public string[] lines;
    /// <summary>
    /// Position in lines of the line being typed. StartDialogue sets it to 0 and NextText raises
    /// it, never past lines.Length - 1.
    /// </summary>
    private int index;
    /// <summary>
    /// Seconds between letters in WriteText. At 0.05 a 40-letter line takes about 2 s to appear.
    /// </summary>
    public float typingSpeed = 0.05f;

    /// <summary>
    /// Guard so that Update starts the dialogue once. It is set to 1 when StartDialogue runs and
    /// back to 0 by ClearText.
    /// </summary>
    private static float OnText;

    public Image CharacterIdleA;
    public Image CharacterIdleB;

    public Image Transition;
    public GameObject TransitionG;

    /// <summary>
    /// Advance state for the current line: 0 while it is still typing, 1 during the 1.5 s wait
    /// after it is fully shown, and 2 once that wait has ended and FixedUpdate may move on.
    /// </summary>
    public float NextTextCooldown;
    public GameObject PanelCharacterA;
    public GameObject PanelCharacterB;

    /// <summary>
    /// Set to 1 by the skip key or at the end of a fade-out coroutine. FixedUpdate then schedules
    /// ChangeScene.
    /// </summary>
    public float ChangeSceneFloat;
    public GameObject CanvasIntro;

    /// <summary>
    /// Dialogue step that SpriteCharacterDialogue uses to pick who is highlighted. FixedUpdate adds
    /// 1 on each line advance and Update caps it at 8.
    /// </summary>
    public float CharacterSprite;

    /// <summary>
    /// 1 when the skip key may end the intro, otherwise 0. Only CanSkipWithLoad sets it, after the
    /// 2.5 s delay.
    /// </summary>
    public static float CanSkip;
    public float CanSkipfloat;
    public GameObject CanSkipPanel;

    // Start is called before the first frame update
    void Start()
    {
        CanSkipPanel.SetActive(false);
        CanSkip = 0;
        CharacterSprite = 0;
        CanvasIntro.SetActive(true);
        ChangeSceneFloat = 0;
        // TransitionIntro runs up to its first yield before this call returns, so the overlay is
        // enabled here but IntroStatic is raised only about 1.9 s later. Because of that,
        // resetting IntroStatic on the next line does not overwrite it.
        StartCoroutine(TransitionIntro());
        IntroStatic = 0;
        OnText = 0;
        zoneText.text = string.Empty;
        // CharacterSprite was set to 0 just above, so the CharacterSprite == 2 checks at the top
        // of CharacterColor are skipped on this run. What matters here is its timed fade-out about
        // 57 s later.
        StartCoroutine (CharacterColor());
        imageText.SetActive(true);
        NextTextCooldown = 0;
        // This wait sets NextTextCooldown to 2 after 1.5 s. While the text box is still empty and
        // lines[0] is not, FixedUpdate puts it back to 0 on the next step.
        StartCoroutine(NextTextCooldownVoid());
        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(false);
        // CanSkipVoid decides after 2.5 s whether the skip key is allowed. Until then CanSkip
        // stays 0.
        StartCoroutine (CanSkipVoid());
    }

    // Update is called once per frame
    void Update()
    {
        // Starts the dialogue once the opening fade has set IntroStatic to 2. Setting OnText to 1
        // and IntroStatic to 1 keeps this from running again.
        if (IntroStatic == 2 && OnText == 0)
        {
            StartDialogue();
            OnText = 1;
            IntroStatic = 1;
        }

        // Reapplies the speaker highlight from CharacterSprite on every frame.
        SpriteCharacterDialogue();

        // On the last line NextText no longer advances, yet FixedUpdate keeps adding 1 to
        // CharacterSprite each step while NextTextCooldown is 2. This cap pulls the value back to
        // 8. A value of 9 read by SpriteCharacterDialogue before the cap matches no case and
        // leaves the highlight as it was.
        if(CharacterSprite >= 8)
        {
            CharacterSprite = 8;
        }

        // Pressing x loads the stage here only once CanSkip is 1, as in FixedUpdate.
        if (Input.GetKey("x") && CanSkip == 1)
        {
            // ClearText hides the text box, and then the scene is loaded directly from this frame.
            ClearText();
            ChangeScene();
        }
    }

    void FixedUpdate()
    {
        // Mirrors the static CanSkip into a field that can be seen in the Inspector.
        CanSkipfloat = CanSkip;

        if(CanSkip == 1)
        {
            CanSkipPanel.SetActive(true);
        }

        if(CanSkip == 0)
        {
            CanSkipPanel.SetActive(false);
        }

        // The skip key is also checked here. Instead of loading at once, this branch raises
        // ChangeSceneFloat and hides the intro canvas, and the load follows through the Invoke
        // below.
        if (Input.GetKey("x") && CanSkip == 1)
        {
            ClearText();
            ChangeSceneFloat = 1;
            Transition.enabled = false; 
            CanvasIntro.SetActive(false);
        }

        Introfloat = IntroStatic;

        // This check runs on every fixed step while the flag is 1, and each run schedules another
        // ChangeScene call 0.2 s ahead.
        if (ChangeSceneFloat == 1)
        {
            Invoke("ChangeScene", 0.2f);
        }

        // Once a line is fully typed, one 1.5 s cooldown coroutine starts; NextTextCooldown is 1
        // while it runs.
        if (zoneText.text == lines[index] && NextTextCooldown == 0)
        {
            NextTextCooldown = 1;
            StartCoroutine (NextTextCooldownVoid());
        }

        // While WriteText is still adding letters, or right after NextText has emptied the box,
        // the state drops back to 0. This way the 1.5 s wait only starts from a fully shown line.
        if(zoneText.text != lines[index])
        {
            NextTextCooldown = 0;
        }

        // Example: a line finishes at t = 4 s and the wait starts. NextTextCooldown becomes 2 at
        // 5.5 s, and this branch moves to the next line and adds 1 to CharacterSprite. WriteText
        // puts the first letter in at once, so for a line longer than one letter the next step
        // sees different text and the state returns to 0.
        if(NextTextCooldown == 2 && zoneText.text == lines[index])
        {
            NextText();
            CharacterSprite = CharacterSprite + 1;
        }
    }

    /// <summary>
    /// Loads Stage0 and then sets GameStatusScript.MoveStages to 1. SceneManager.LoadScene finishes
    /// loading on the next frame, so the static assignment after it still runs.
    /// </summary>
    public void ChangeScene()
    {
        SceneManager.LoadScene("Stage0");
        GameStatusScript.MoveStages = 1;
    }

    /// <summary>
    /// Empties the box and starts typing lines[0]. In this class only Update calls it, once per
    /// intro.
    /// </summary>
    public void StartDialogue()
    {
        zoneText.text = string.Empty;
        index = 0;
        StartCoroutine(WriteText());
    }

    /// <summary>
    /// Moves to the next line and types it. On the last line it does nothing, so that line stays on
    /// screen.
    /// </summary>
    public void NextText()
    {
        if (index < lines.Length - 1)
        {
            index++;
            zoneText.text = string.Empty;
            StartCoroutine(WriteText());
        }
    }

    /// <summary>
    /// Hides the text panel and resets the typing state. FixedUpdate then sees that the empty box
    /// differs from lines[index] and keeps NextTextCooldown at 0.
    /// </summary>
    public void ClearText()
    {
        imageText.SetActive(false);
        zoneText.text = string.Empty;
        OnText = 0;
        NextTextCooldown = 0;
    }

    /// <summary>
    /// Appends one letter every typingSpeed seconds of scaled time. The shown text equals
    /// lines[index] only after the last letter, and FixedUpdate waits for that moment.
    /// </summary>
    IEnumerator WriteText()
    {
        foreach (char letter in lines[index].ToCharArray())
        {
            zoneText.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    /// <summary>
    /// Ends the 1.5 s pause after a full line by setting the state to 2, which lets FixedUpdate
    /// advance.
    /// </summary>
    IEnumerator NextTextCooldownVoid()
    {
        yield return new WaitForSeconds(1.5f);
        NextTextCooldown = 2;
    }

    IEnumerator CanSkipVoid()
    {
        yield return new WaitForSeconds(2.5f);
        CanSkipWithLoad();
    }

    /// <summary>
    /// Copies GameStatusScript.canLoad into CanSkip for the values 0 and 1. Any other value leaves
    /// CanSkip at the 0 set in Start.
    /// </summary>
    void CanSkipWithLoad()
    {
        if(GameStatusScript.canLoad == 1)
        {
            CanSkip = 1;
        }

        if(GameStatusScript.canLoad == 0)
        {
            CanSkip = 0;
        }
    }

    /// <summary>
    /// Maps CharacterSprite to a speaker: the active portrait is drawn white (255) and its panel is
    /// shown, while the other is dimmed to grey 94. Steps 0, 2, 4, 6 and 7 favour A, and steps 1,
    /// 3, 5 and 8 favour B. For example, 3 greys A, whitens B and shows only PanelCharacterB.
    /// Values outside 0 to 8 change nothing.
    /// </summary>
    void SpriteCharacterDialogue()
    {
        Color newColorA1 = new Color32(94, 94, 94, 255);
        Color newColorB1 = new Color32(94, 94, 94, 255);
        Color stadardColorA1 = new Color32(255, 255, 255, 255);
        Color stadardColorB1 = new Color32(255, 255, 255, 255);

        if (CharacterSprite == 0)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
        }

        if (CharacterSprite == 1)
        {
            CharacterIdleA.color = newColorA1;
            CharacterIdleB.color = stadardColorB1;
            PanelCharacterA.SetActive(false);
            PanelCharacterB.SetActive(true);
        }

        if (CharacterSprite == 2)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
        }

        if (CharacterSprite == 3)
        {
            CharacterIdleA.color = newColorA1;
            CharacterIdleB.color = stadardColorB1;
            PanelCharacterA.SetActive(false);
            PanelCharacterB.SetActive(true);
        }

        if (CharacterSprite == 4)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
        }

        if (CharacterSprite == 5)
        {
            CharacterIdleA.color = newColorA1;
            CharacterIdleB.color = stadardColorB1;
            PanelCharacterA.SetActive(false);
            PanelCharacterB.SetActive(true);
        }

        if (CharacterSprite == 6)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
        }

        if(CharacterSprite == 7)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
        }

        if(CharacterSprite == 8)
        {
            CharacterIdleA.color = newColorA1;
            CharacterIdleB.color = stadardColorB1;
            PanelCharacterA.SetActive(false);
            PanelCharacterB.SetActive(true);
        }
    }

    /// <summary>
    /// Timeline that advances the dialogue on fixed timers instead of through FixedUpdate. It calls
    /// NextText at about 5.5, 10.1, 14.4, 21.0, 26.1, 28.7, 31.3 and 37.9 s, switching the speaker
    /// highlight around each call, and begins the fade-out at 41.0 s.
    /// </summary>
    IEnumerator CharacterColorUno()
    {

        Color newColorA1 = new Color32(94, 94, 94, 255);
        Color newColorB1 = new Color32(94, 94, 94, 255);

        Color stadardColorA1 = new Color32(255, 255, 255, 255);
        Color stadardColorB1 = new Color32(255, 255, 255, 255);

        Color newColorA = new Color32(29, 26, 26, 0);
        Color newColorB = new Color32(29, 26, 26, 25);
        Color newColorC = new Color32(29, 26, 26, 60);
        Color newColorD = new Color32(29, 26, 26, 100);
        Color newColorE = new Color32(29, 26, 26, 155);
        Color newColorF = new Color32(29, 26, 26, 210);
        Color newColorG = new Color32(29, 26, 26, 255);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);

        yield return new WaitForSeconds (2);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        
        yield return new WaitForSeconds (3.5f);

        CharacterIdleA.color = newColorA1;
        CharacterIdleB.color = stadardColorB1;

        NextText(); //1

        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);

        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds(4.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;

        NextText(); //2

        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (4.2f);

        CharacterIdleA.color = newColorA1;
        CharacterIdleB.color = stadardColorB1;

        NextText(); //3

        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (6.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;

        NextText(); //4

        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (5f);

        CharacterIdleA.color = newColorA1;
        CharacterIdleB.color = stadardColorB1;

        NextText(); //5

        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (2.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;

        NextText(); //6

        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (2.5f);

        NextText(); //7

        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (6.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;

        NextText(); //8

        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        NextTextCooldown = 1;
        yield return new WaitForSeconds (0.1f);
        NextTextCooldown = 0;
        yield return new WaitForSeconds (3);

        // Fade-out: the overlay alpha climbs through 0, 25, 60, 100, 155, 210 and 255 in 0.1 s
        // steps, so it is fully opaque 0.7 s after being enabled. It then holds for 2 s.
        Transition.enabled = true; 

        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorA;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorB;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorC;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorD;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorE;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorF;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorG;
        yield return new WaitForSeconds (2);

        // With the screen dark, the portraits, panels and text box are hidden before the scene
        // change is requested.
        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(false);
        CharacterIdleA.enabled = false; 
        CharacterIdleB.enabled = false; 
        imageText.SetActive(false);

        yield return new WaitForSeconds (0.1f);
        ClearText();
        // Raising ChangeSceneFloat hands the load to FixedUpdate, which calls ChangeScene 0.2 s
        // later.
        ChangeSceneFloat = 1;
        Transition.enabled = false; 
        CanvasIntro.SetActive(false);
    }

    /// <summary>
    /// Uses the same timings and fade-out as CharacterColorUno, but only switches the highlight and
    /// panels. It never calls NextText or touches NextTextCooldown.
    /// </summary>
    IEnumerator CharacterColorDos()
    {

        Color newColorA1 = new Color32(94, 94, 94, 255);
        Color newColorB1 = new Color32(94, 94, 94, 255);

        Color stadardColorA1 = new Color32(255, 255, 255, 255);
        Color stadardColorB1 = new Color32(255, 255, 255, 255);

        Color newColorA = new Color32(29, 26, 26, 0);
        Color newColorB = new Color32(29, 26, 26, 25);
        Color newColorC = new Color32(29, 26, 26, 60);
        Color newColorD = new Color32(29, 26, 26, 100);
        Color newColorE = new Color32(29, 26, 26, 155);
        Color newColorF = new Color32(29, 26, 26, 210);
        Color newColorG = new Color32(29, 26, 26, 255);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);

        yield return new WaitForSeconds (2);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);

        yield return new WaitForSeconds (3.5f);

        CharacterIdleA.color = newColorA1;
        CharacterIdleB.color = stadardColorB1;
        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        yield return new WaitForSeconds (0.1f);
            yield return new WaitForSeconds(4.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (4.2f);

        CharacterIdleA.color = newColorA1;
        CharacterIdleB.color = stadardColorB1;
        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (6.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (5f);

        CharacterIdleA.color = newColorA1;
        CharacterIdleB.color = stadardColorB1;
        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (2.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (2.5f);

        PanelCharacterA.SetActive(true);
        PanelCharacterB.SetActive(false);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (6.5f);

        CharacterIdleA.color = stadardColorA1;
        CharacterIdleB.color = newColorB1;
        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(true);
        yield return new WaitForSeconds (0.1f);
        yield return new WaitForSeconds (3);

        Transition.enabled = true; 

        yield return new WaitForSeconds(0.1f);
        Transition.color = newColorA;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorB;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorC;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorD;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorE;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorF;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorG;
        yield return new WaitForSeconds (2);

        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(false);
        CharacterIdleA.enabled = false; 
        CharacterIdleB.enabled = false; 
        imageText.SetActive(false);

        yield return new WaitForSeconds (0.1f);
        ClearText();
        ChangeSceneFloat = 1;
        Transition.enabled = false; 
        CanvasIntro.SetActive(false);
    }

    /// <summary>
    /// Started from Start, this coroutine ends the intro whatever the dialogue is doing. After 57 s
    /// it fades the screen to dark, hides the portraits and text, and raises ChangeSceneFloat.
    /// Unless the intro is skipped, it therefore lasts about 57 + 0.7 + 2 + 0.1 = 59.8 s before the
    /// load is scheduled.
    /// </summary>
    IEnumerator CharacterColor()
    {

        Color newColorA1 = new Color32(94, 94, 94, 255);
        Color newColorB1 = new Color32(94, 94, 94, 255);

        Color stadardColorA1 = new Color32(255, 255, 255, 255);
        Color stadardColorB1 = new Color32(255, 255, 255, 255);

        // These three checks act only when CharacterSprite is 2, and each one overwrites the
        // result of the one before. The net effect is that A is highlighted and CharacterSprite is
        // reset to 0.
        if (CharacterSprite == 2)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
        }

        if (CharacterSprite == 2)
        {
            CharacterIdleA.color = newColorA1;
            CharacterIdleB.color = stadardColorB1;
            PanelCharacterA.SetActive(false);
            PanelCharacterB.SetActive(true);
        }

        if (CharacterSprite == 2)
        {
            CharacterIdleA.color = stadardColorA1;
            CharacterIdleB.color = newColorB1;
            PanelCharacterA.SetActive(true);
            PanelCharacterB.SetActive(false);
            CharacterSprite = 0;
        }

        // Together the two waits give 57 s before the fade-out starts.
        yield return new WaitForSeconds (55);

        yield return new WaitForSeconds (2);

        Transition.enabled = true; 

        Color newColorA = new Color32(29, 26, 26, 0);
        Color newColorB = new Color32(29, 26, 26, 25);
        Color newColorC = new Color32(29, 26, 26, 60);
        Color newColorD = new Color32(29, 26, 26, 100);
        Color newColorE = new Color32(29, 26, 26, 155);
        Color newColorF = new Color32(29, 26, 26, 210);
        Color newColorG = new Color32(29, 26, 26, 255);

        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorA;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorB;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorC;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorD;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorE;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorF;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorG;
        yield return new WaitForSeconds (2);

        PanelCharacterA.SetActive(false);
        PanelCharacterB.SetActive(false);
        CharacterIdleA.enabled = false; 
        CharacterIdleB.enabled = false; 
        imageText.SetActive(false);

        yield return new WaitForSeconds (0.1f);
        ClearText();
        ChangeSceneFloat = 1;
        Transition.enabled = false; 
        CanvasIntro.SetActive(false);
    }

    /// <summary>
    /// Opening fade-in: the overlay is set opaque at 0.1 s and held for 1 s, then its alpha steps
    /// down through 210, 155, 100, 60, 25 and 0 every 0.1 s. It is disabled at 1.7 s, and
    /// IntroStatic becomes 2 at 1.9 s, which lets Update start the dialogue.
    /// </summary>
    IEnumerator TransitionIntro()
    {
        Transition.enabled = true; 

        Color newColorA = new Color32(29, 26, 26, 255);
        Color newColorB = new Color32(29, 26, 26, 210);
        Color newColorC = new Color32(29, 26, 26, 155);
        Color newColorD = new Color32(29, 26, 26, 100);
        Color newColorE = new Color32(29, 26, 26, 60);
        Color newColorF = new Color32(29, 26, 26, 25);
        Color newColorG = new Color32(29, 26, 26, 0);

        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorA;
        yield return new WaitForSeconds (1);
        Transition.color = newColorB;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorC;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorD;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorE;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorF;
        yield return new WaitForSeconds (0.1f);
        Transition.color = newColorG;
        yield return new WaitForSeconds (0.1f);

        Transition.enabled = false;

        yield return new WaitForSeconds (0.2f);
        IntroStatic = 2;
    }
}
