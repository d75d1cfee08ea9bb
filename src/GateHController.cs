/*
 * Runs a two-part sliding gate that leads into the "StageBoss6Fight" scene. Each physics step
 * FixedUpdate measures the player's distance. When the player is within OnRange,
 * GameStatusScript.KeyE is 1 and "w" is held, it shows a prompt and starts OpenGateVoid. When the
 * gate is open and the player is beyond OutOfRange, it starts CloseGateVoid. The coroutines only
 * swap active objects and advance GateOpen, while FixedUpdate reads that state and moves the two
 * Rigidbody2D halves. Before loading the scene, the opening sequence writes spawn and facing
 * values into GameStatusScript.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using System.Collections;



public class GateHController : MonoBehaviour

{

    /// <summary>
    /// Upper and Lower are the moving halves, active only during motion; GateClosed is the static
    /// gate shown while idle.
    /// </summary>
    public GameObject Upper, Lower, GateClosed;

    /// <summary>
    /// Found by the "Player" tag in Start; if no object carries that tag, the .transform access
    /// there throws.
    /// </summary>
    Transform player;

    public Transform UpperPos, LowerPos, StartUpPos, StartLowPos;

    /// <summary>
    /// playerPos is overwritten every physics step, so its Inspector value is only a readout.
    /// Between 6 and 15 units the prompt keeps whatever state it last had.
    /// </summary>
    public float playerPos, OnRange = 6, OutOfRange = 15;

    Vector2 ObjetiveUp, ObjetiveLow, ObjetiveUpClose, ObjetiveLowClose;

    float speed = 9, speedClose = 12;

    public Rigidbody2D rb2DUp, rb2DLow;

    /// <summary>
    /// Gate state as used here: 0 closed, 1 opening, 2 open, 3 closing.
    /// </summary>
    public float GateOpen;

    public GameObject ButtonText, ColliderWhileOpen;

    public AudioSource audioSource;

    public AudioClip soundOpen, soundClose;

   

    void Start()

    {

        player = GameObject.FindGameObjectWithTag("Player").transform;

        GateClosed.SetActive(true);

        Upper.SetActive(false);

        Lower.SetActive(false);



        // Resets the marker transforms to the closed positions; the movement targets are derived
        // from StartUpPos and StartLowPos, not from these.
        UpperPos.position = StartUpPos.position;

        LowerPos.position = StartLowPos.position;

        GateOpen = 0;

        ButtonText.SetActive(false);
        
        ColliderWhileOpen.SetActive(false);
    }

    void FixedUpdate()

    {

        playerPos = Vector2.Distance(player.position, transform.position);

        // Targets are rebuilt every step: open is 6 units above the upper start and 6 below the
        // lower start, and closed is the start position itself.
        Vector2 upOpen = new Vector2(StartUpPos.position.x, StartUpPos.position.y + 6);

        Vector2 lowOpen = new Vector2(StartLowPos.position.x, StartLowPos.position.y - 6);

        Vector2 upClose = new Vector2(StartUpPos.position.x, StartUpPos.position.y);

        Vector2 lowClose = new Vector2(StartLowPos.position.x, StartLowPos.position.y);

       

        //OpeningController

        if (playerPos < OnRange && GateOpen == 0 && GameStatusScript.KeyE == 1)

        {

            // Reached only in state 0, so the prompt and key check are skipped while the gate
            // moves or stands open.
            ButtonText.SetActive(true);

            if (Input.GetKey("w"))

            {

                StartCoroutine (OpenGateVoid());

            }

        }


        //ClosingGate Automatically

        if (playerPos > OutOfRange && GateOpen == 2)

        {

           StartCoroutine (CloseGateVoid());

        }

        


        if (playerPos > OutOfRange)

        {

            ButtonText.SetActive(false);

        }



        if (GateOpen == 1)

        {

            // MoveTowards stops exactly at the target, so the halves rest there while the state
            // stays 1. Time.deltaTime inside FixedUpdate equals the fixed step; at 0.02 s each
            // step moves 0.18 units.
            Vector2 upPosition = Vector2.MoveTowards(rb2DUp.position, upOpen, speed * Time.deltaTime);

            rb2DUp.MovePosition(upPosition);

            Vector2 lowPosition = Vector2.MoveTowards(rb2DLow.position, lowOpen, speed * Time.deltaTime);

            rb2DLow.MovePosition(lowPosition);

        }

        if (GateOpen == 3)

        {

            Vector2 upPositionClose = Vector2.MoveTowards(rb2DUp.position, upClose, speedClose * Time.deltaTime);

            rb2DUp.MovePosition(upPositionClose);

            Vector2 lowPositionClose = Vector2.MoveTowards(rb2DLow.position, lowClose, speedClose * Time.deltaTime);

            rb2DLow.MovePosition(lowPositionClose);

        }

        // Hides the prompt whenever KeyE is 0, even with the player inside OnRange.
        if(GameStatusScript.KeyE == 0)

        {

            ButtonText.SetActive(false);

        }

    }

    //SoundEfect

    

    public void SoundOpenVoid()

    {

        audioSource.clip = soundOpen;

        audioSource.Play();

    }



    public void SoundCloseVoid()

    {

        audioSource.clip = soundClose;

        audioSource.Play();

    }

    /// <summary>
    /// Runs the opening sequence. GateOpen becomes 1 before the first wait, so a held "w" starts
    /// it only once.
    /// </summary>
    IEnumerator OpenGateVoid()

    {

        // ExitPanel stays at 1 only for the first 0.1 s, while ToEvent stays at 1 until just
        // before the load.
        GlidaSC.ToEvent = 1;

        TransitionController.ExitPanel = 1;

        ButtonText.SetActive(false);

        Upper.SetActive(true);

        Lower.SetActive(true);

        GateClosed.SetActive(false);

        // ColliderWhileOpen is enabled for only the first 0.35 s of the opening.
        ColliderWhileOpen.SetActive(true);

        // State 1 makes FixedUpdate slide the halves toward the open targets at speed 9 per
        // second; covering 6 units takes about 0.67 s.
        GateOpen = 1;

        yield return new WaitForSeconds(0.1f);

        TransitionController.ExitPanel = 0;

        SoundOpenVoid();

        yield return new WaitForSeconds(0.25f);

        ColliderWhileOpen.SetActive(false);

        yield return new WaitForSeconds(0.6f);

        // Reached 0.95 s after the start. From here a player beyond OutOfRange triggers
        // CloseGateVoid, and the scene loads 0.7 s later.
        GateOpen = 2;

        yield return new WaitForSeconds(0.7f);

        GlidaSC.ToEvent = 0;
        // These are static, so the values remain set after the scene change.
        GameStatusScript.PlayerSpawn = 0;
        GameStatusScript.SpriteDirection = 0;

        LoadSceneVoid();

        

    }

    IEnumerator CloseGateVoid()

    {

        // The halves are shown for 0.1 s before state 3 starts their motion. At speed 12 the 6
        // units take 0.5 s, which matches the wait before the static gate returns.
        Upper.SetActive(true);

        Lower.SetActive(true);

        GateClosed.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        GateOpen = 3;

        SoundCloseVoid();

        yield return new WaitForSeconds(0.5f);



        Upper.SetActive(false);

        Lower.SetActive(false);

        GateClosed.SetActive(true);

        GateOpen = 0;

    }

    public void LoadSceneVoid()

    {

        SceneManager.LoadScene("StageBoss6Fight");

    }

    /// <summary>
    /// Editor-only outlines of the prompt range and the auto-close range around this object.
    /// </summary>
    void OnDrawGizmos()

    {

        Gizmos.color = Color.green;

        Gizmos.DrawWireSphere(transform.position, OnRange);

        Gizmos.DrawWireSphere(transform.position, OutOfRange);

    }

}
