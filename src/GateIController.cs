/*
 * Controls a sliding gate that needs GameStatusScript.KeyE to be 1 and leads into
 * "StageInstalationB". FixedUpdate turns distance and input into the GateOpen state and moves two
 * Rigidbody2D halves while that state is 1 or 3. OpenGateVoid sets the state to 1, opens over a
 * fixed timeline, then sets PlayerSpawn to 5 and SpriteDirection to 1 and loads the scene.
 * CloseGateVoid returns the halves when an open gate is left beyond OutOfRange.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using System.Collections;



public class GateIController : MonoBehaviour

{

    /// <summary>
    /// Only one of GateClosed or the Upper/Lower pair is active at a time, except during the 0.1 s
    /// swap at the start of each coroutine.
    /// </summary>
    public GameObject Upper, Lower, GateClosed;

    Transform player;

    public Transform UpperPos, LowerPos, StartUpPos, StartLowPos;

    /// <summary>
    /// OnRange decides when the prompt appears and OutOfRange decides when it hides and when an
    /// open gate closes.
    /// </summary>
    public float playerPos, OnRange = 6, OutOfRange = 15;

    Vector2 ObjetiveUp, ObjetiveLow, ObjetiveUpClose, ObjetiveLowClose;

    float speed = 9, speedClose = 12;

    public Rigidbody2D rb2DUp, rb2DLow;

    /// <summary>
    /// 0 idle, 1 opening, 2 open, 3 closing; assigned only by Start and the two coroutines.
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

        

        UpperPos.position = StartUpPos.position;

        LowerPos.position = StartLowPos.position;

        GateOpen = 0;

        ButtonText.SetActive(false);
        
        ColliderWhileOpen.SetActive(false);
    }

    void FixedUpdate()

    {

        // The Transform positions convert to Vector2 here, so a difference in z does not count
        // toward the distance.
        playerPos = Vector2.Distance(player.position, transform.position);

        // The open targets lie 6 units from the start markers, so opening always covers 6 units
        // along y.
        Vector2 upOpen = new Vector2(StartUpPos.position.x, StartUpPos.position.y + 6);

        Vector2 lowOpen = new Vector2(StartLowPos.position.x, StartLowPos.position.y - 6);

        Vector2 upClose = new Vector2(StartUpPos.position.x, StartUpPos.position.y);

        Vector2 lowClose = new Vector2(StartLowPos.position.x, StartLowPos.position.y);

       

        //OpeningController

        if (playerPos < OnRange && GateOpen == 0 && GameStatusScript.KeyE == 1)

        {

            ButtonText.SetActive(true);

            if (Input.GetKey("w"))

            {

                StartCoroutine (OpenGateVoid());

            }

        }


        //ClosingGate Automatically

        if (playerPos > OutOfRange && GateOpen == 2)

        {

           // Runs only in state 2, which lasts 0.7 s before the scene loads, so closing happens
           // only if the player moves beyond 15 units within that window.
           StartCoroutine (CloseGateVoid());

        }

        


        // Distance alone hides the prompt, regardless of gate state.
        if (playerPos > OutOfRange)

        {

            ButtonText.SetActive(false);

        }



        if (GateOpen == 1)

        {

            // With speed 9 and a 0.02 s fixed step, each half moves 0.18 units per step and
            // reaches the 6-unit target after 34 steps.
            Vector2 upPosition = Vector2.MoveTowards(rb2DUp.position, upOpen, speed * Time.deltaTime);

            rb2DUp.MovePosition(upPosition);

            Vector2 lowPosition = Vector2.MoveTowards(rb2DLow.position, lowOpen, speed * Time.deltaTime);

            rb2DLow.MovePosition(lowPosition);

        }

        if (GateOpen == 3)

        {

            // Closing runs faster, at 12 per second or 0.24 units per 0.02 s step.
            Vector2 upPositionClose = Vector2.MoveTowards(rb2DUp.position, upClose, speedClose * Time.deltaTime);

            rb2DUp.MovePosition(upPositionClose);

            Vector2 lowPositionClose = Vector2.MoveTowards(rb2DLow.position, lowClose, speedClose * Time.deltaTime);

            rb2DLow.MovePosition(lowPositionClose);

        }

        // Keeps the prompt hidden whenever KeyE is 0.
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

    IEnumerator OpenGateVoid()

    {

        // Static flags on other classes; both go up before the first yield, so they are set in the
        // same step the key is read.
        GlidaSC.ToEvent = 1;

        TransitionController.ExitPanel = 1;

        ButtonText.SetActive(false);

        Upper.SetActive(true);

        Lower.SetActive(true);

        GateClosed.SetActive(false);

        ColliderWhileOpen.SetActive(true);

        // At speed 9 per second the 6 units of travel take about 0.67 s, which is within the 0.95
        // s before state 2.
        GateOpen = 1;

        // The waits total 0.95 s before state 2 and 1.65 s before the load.
        yield return new WaitForSeconds(0.1f);

        TransitionController.ExitPanel = 0;

        SoundOpenVoid();

        yield return new WaitForSeconds(0.25f);

        // ColliderWhileOpen stays active for 0.35 s, from the start of the opening until after the
        // sound starts.
        ColliderWhileOpen.SetActive(false);

        yield return new WaitForSeconds(0.6f);

        GateOpen = 2;

        yield return new WaitForSeconds(0.7f);

        GlidaSC.ToEvent = 0;
        // Written just before the load; the receiving scene starts with these static values.
        GameStatusScript.PlayerSpawn = 5;
        GameStatusScript.SpriteDirection = 1;

        LoadSceneVoid();

        

    }

    /// <summary>
    /// Mirrors the opening in reverse: the halves appear, move back for 0.5 s in state 3, then are
    /// replaced by the static gate.
    /// </summary>
    IEnumerator CloseGateVoid()

    {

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

        // Returning to 0 lets the prompt and the "w" check run again.
        GateOpen = 0;

    }

    public void LoadSceneVoid()

    {

        SceneManager.LoadScene("StageInstalationB");

    }

    /// <summary>
    /// Draws both radii in the editor so the two ranges can be tuned visually.
    /// </summary>
    void OnDrawGizmos()

    {

        Gizmos.color = Color.green;

        Gizmos.DrawWireSphere(transform.position, OnRange);

        Gizmos.DrawWireSphere(transform.position, OutOfRange);

    }

}
