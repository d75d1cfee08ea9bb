using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameTextScript : MonoBehaviour
{
    public static float Picked;
    public float Pickedfloat;

    public GameObject imageText;

    public Text zoneText;
    [TextArea(5, 10)]
    public string[] lines;

    private int index;

    public static float OnText;
    public float OnTextfloat;

    public AudioSource audioSource;
    public AudioClip soundOpen;

    public GameObject GameTextObject;

    public static float Cañamo;
    public static float Cuero;
    public static float Metal;
    public static float PiedraLunar;
    public static float Crystal;
    public static float Vidrio;
    public static float Mineral;
    public static float CueroBlanco;
    public static float Hierbas;
    public static float Fuel;

    public float Cañamofloat;
    public float Cuerofloat;
    public float Metalfloat;
    public float PiedraLunarfloat;
    public float Crystalfloat;
    public float Vidriofloat;
    public float Mineralfloat;
    public float CueroBlancofloat;
    public float Hierbasfloat;
    public float Fuelfloat;
    /// <summary>
    /// Seconds between characters. A 40-character line at 0.1 takes about 4 s to appear.
    /// </summary>
    public float typingSpeed = 0.1f;

    public float WaitText;



    void Start()
    {
        WaitText = 0f;
        GameTextObject.SetActive(false);
        zoneText.text = string.Empty;
        Picked = 0;
    }

    void FixedUpdate()
    {
        Cañamofloat = Cañamo;
        Cuerofloat = Cuero;
        Metalfloat = Metal;
        PiedraLunarfloat = PiedraLunar;
        Crystalfloat = Crystal;
        Vidriofloat = Vidrio;
        Mineralfloat = Mineral;
        CueroBlancofloat = CueroBlanco;
        Hierbasfloat = Hierbas;
        Fuelfloat = Fuel;

        // Picked takes GlidaSC's value on every physics step and is then clamped to at least 0
        // below.
        Picked = GlidaSC.Picked;
        Pickedfloat = Picked;
        OnTextfloat = OnText;
        //---------------------------------
        //   ITEM  PICKED
        //---------------------------------
        if (Picked <= 0)
        {
            Picked = 0;
        }
    }

    /// <summary>
    /// Pulls all ten item counts from GlidaSC's statics into this class's statics, and FixedUpdate
    /// then copies them into the instance fields.
    /// </summary>
    void ItemFromPlayer()
    {
        Cañamo = GlidaSC.Cañamo;
        Mineral = GlidaSC.Mineral;
        Metal = GlidaSC.Metal;
        Fuel = GlidaSC.Fuel;
        PiedraLunar = GlidaSC.PiedraLunar;
        Cuero = GlidaSC.Cuero;
        Crystal = GlidaSC.Crystal;
        Vidrio = GlidaSC.Vidrio;
        CueroBlanco = GlidaSC.CueroBlanco;
        Hierbas = GlidaSC.Hierbas;
    }

    public void PickItemCraft()
    {
        zoneText.text = string.Empty;
        index = 0;
        StartCoroutine(WriteText());
        OnText = 1;
    }

    public void StartDialogue()
    {
        zoneText.text = string.Empty;
        index = 0;
        StartCoroutine(WriteText());
        OnText = 1;
    }

    public void NextText()
    {
        // Does nothing on the last line. With three lines, index moves 0, 1, 2, and later calls
        // leave it at 2.
        if (index < lines.Length - 1)
        {
            index++;
            // Stops the coroutine still typing the previous line, so two lines are not written
            // into the box at once.
            StopAllCoroutines();
            zoneText.text = string.Empty;
            StartCoroutine(WriteText());
            Picked -= 1;
        }
    }

    public void ClearText()
    {
        // Stops any typing in progress, so no more characters arrive after the box is emptied.
        StopAllCoroutines();
        zoneText.text = string.Empty;
        OnText = 0;
        Picked -= 1;
    }
    IEnumerator WriteText()
    {
        // Appends one character per wait. An empty lines array makes this lookup throw.
        foreach (char character in lines[index].ToCharArray())
        {
            zoneText.text += character;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    private void OnDrawGizmos()
    {

    }
}
