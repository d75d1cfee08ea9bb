/*
 * Copies twelve enemy counters from GameStatusScript each frame into static fields, mirrors them
 * into instance floats and writes them as text into a panel of labels. The same Update toggles
 * that panel with the E key, but only while no event is running and the player is not defeated.
 * The open and close coroutines move OnPanel through 0, 1 and 2, and ButtonCooldown adds a
 * separate 0.1 second lock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelOfEnemiesController : MonoBehaviour
{
    public GameObject PanelofEnemies;

    /// <summary>
    /// Static, so one set is shared by all instances; each is overwritten from GameStatusScript
    /// every frame, so a value written here lasts at most until the next Update.
    /// </summary>
    public static float Enemy00;
    public static float Enemy00B;
    public static float ESW3ToESpace;
    public static float Enemy01;
    public static float Enemy02;
    public static float Enemy03;
    public static float Enemy04;
    public static float Enemy05;
    public static float Enemy06;
    public static float Enemy06V3;
    public static float EnemyMecha;
    public static float ESpace03;

    /// <summary>
    /// Instance copies of the statics, refreshed each frame right after them.
    /// </summary>
    public float Enemy00float;
    public float Enemy00Bfloat;
    public float ESW3ToESpacefloat;
    public float Enemy01float;
    public float Enemy02float;
    public float Enemy03float;
    public float Enemy04float;
    public float Enemy05float;
    public float Enemy06float;
    public float Enemy06V3float;
    public float EnemyMechafloat;
    public float ESpace03float;

    public float OnPanel;
    public float ButtonCooldown;

    public Text Enemy00text;
    public Text Enemy00Btext;
    public Text ESW3ToESpacetext;
    public Text Enemy01text;
    public Text Enemy02text;
    public Text Enemy03text;
    public Text Enemy04text;
    public Text Enemy05text;
    public Text Enemy06text;
    public Text Enemy06V3text;
    public Text EnemyMechatext;
    public Text ESpace03text;

    // Start is called before the first frame update
    void Start()
    {
        PanelofEnemies.SetActive(false);
        ButtonCooldown = 0;
        OnPanel = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Enemy00 = GameStatusScript.Enemy00;
        Enemy00B = GameStatusScript.Enemy00B;
        // The GameStatusScript member is named ES3ToESpace while the fields here use ESW3ToESpace;
        // after this line they hold the same count.
        ESW3ToESpace = GameStatusScript.ES3ToESpace;
        Enemy01 = GameStatusScript.Enemy01;
        Enemy02 = GameStatusScript.Enemy02;
        Enemy03 = GameStatusScript.Enemy03;
        Enemy04 = GameStatusScript.Enemy04;
        Enemy05 = GameStatusScript.Enemy05;
        Enemy06 = GameStatusScript.Enemy06;
        Enemy06V3 = GameStatusScript.Enemy06V3;
        EnemyMecha = GameStatusScript.EnemyMecha;
        ESpace03 = GameStatusScript.ESpace03;

        Enemy00float = Enemy00;
        Enemy00Bfloat = Enemy00B;
        Enemy01float = Enemy01;
        Enemy02float = Enemy02;
        Enemy03float = Enemy03;
        Enemy04float = Enemy04;
        Enemy05float = Enemy05;
        Enemy06float = Enemy06;
        Enemy06V3float = Enemy06V3;
        EnemyMechafloat = EnemyMecha;
        ESW3ToESpacefloat = ESW3ToESpace;
        ESpace03float = ESpace03;

        // Labels are rewritten every frame even while the panel is hidden; whole counts print
        // without a decimal point, so 3.0 shows as 3.
        Enemy00text.text = Enemy00.ToString();
        Enemy00Btext.text = Enemy00B.ToString();
        ESW3ToESpacetext.text = ESW3ToESpace.ToString(); 
        Enemy01text.text = Enemy01.ToString();
        Enemy02text.text = Enemy02.ToString();
        Enemy03text.text = Enemy03.ToString();
        Enemy04text.text = Enemy04.ToString();
        Enemy05text.text = Enemy05.ToString();
        Enemy06text.text = Enemy06.ToString();
        Enemy06V3text.text = Enemy06V3.ToString();
        EnemyMechatext.text = EnemyMecha.ToString();
        ESpace03text.text = ESpace03.ToString();

        // GetKeyDown is true only in the frame the key goes down, and OnPanel steps 0, 1, 2 and
        // back to 0 keep one press from opening and closing the panel; 1 means a change is in
        // progress and both branches skip it.
        if (Input.GetKeyDown("e") && ButtonCooldown == 0 && OnPanel == 0 && GlidaSC.ToEvent == 0 && !GlidaSC.PlayerDefeat)
        {
            // The panel appears at once, but OnPanel stays at 1 for 0.2 seconds, so the close
            // branch cannot run until it reaches 2.
            StartCoroutine(ActivePanelVoid());
            StartCoroutine(ButtonCooldownVoid());
        }

        if (Input.GetKeyDown("e") && ButtonCooldown == 0 && OnPanel == 2 && GlidaSC.ToEvent == 0 && !GlidaSC.PlayerDefeat)
        {
            StartCoroutine(DeactivePanelVoid());
            StartCoroutine(ButtonCooldownVoid());
        }
    }

    IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1;
        yield return new WaitForSeconds(0.1f);
        ButtonCooldown = 0;
    }

    IEnumerator ActivePanelVoid()
    {
        OnPanel = 1;
        PanelofEnemies.SetActive(true);
        // This wait is longer than the 0.1 second button cooldown, so the panel stays locked open
        // for another 0.1 seconds after the cooldown ends.
        yield return new WaitForSeconds(0.2f);
        OnPanel = 2;
    }

    IEnumerator DeactivePanelVoid()
    {
        OnPanel = 1;
        PanelofEnemies.SetActive(false);
        // Closing waits only 0.1 seconds before OnPanel returns to 0 and the panel can open again.
        yield return new WaitForSeconds(0.1f);
        OnPanel = 0;
    }
}
