/*
 * Drives a sliding gate that opens without any key flag and leads into "StageBoss06Room".
 * FixedUpdate shows a prompt within OnRange while the state is 0 and starts OpenGateVoid when "w"
 * is held. It slides the two Rigidbody2D halves toward targets derived from the start markers
 * while GateOpen is 1 or 3. OpenGateVoid keeps the state at 1 through a 2.05 s sequence and sets
 * it to 2 only after requesting the scene load.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using System.Collections;



public class GateRoom06Controller : MonoBehaviour

{

    /// <summary>
    /// Upper and Lower move through their Rigidbody2D references rb2DUp and rb2DLow; GateClosed is
    /// the still image used while idle.
    /// </summary>
    public GameObject Upper, Lower, GateClosed;

    Transform player;

    public Transform UpperPos, LowerPos, StartUpPos, StartLowPos;

    /// <summary>
    /// The prompt appears within 6 units and hides beyond 15; in between it is left unchanged.
    /// </summary>
    public float playerPos, OnRange = 6, OutOfRange = 15;

    Vector2 ObjetiveUp, ObjetiveLow, ObjetiveUpClose, ObjetiveLowClose;

    float speed = 9, speedClose = 12;

    public Rigidbody2D rb2DUp, rb2DLow;

    /// <summary>
    /// 0 closed, 1 opening, 2 open, 3 closing.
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

        

        // Snaps the markers to the closed positions at scene start.
        UpperPos.position = StartUpPos.position;

        LowerPos.position = StartLowPos.position;

        GateOpen = 0;

        ButtonText.SetActive(false);
        
        ColliderWhileOpen.SetActive(false);

    }

    /// <summary>
    /// Unlike the key gates, this FixedUpdate never clears the prompt based on a key flag.
    /// </summary>
    void FixedUpdate()

    {

        playerPos = Vector2.Distance(player.position, transform.position);

        // Recomputed every step, so moving the start markers also moves both the open and the
        // closed targets.
        Vector2 upOpen = new Vector2(StartUpPos.position.x, StartUpPos.position.y + 6);

        Vector2 lowOpen = new Vector2(StartLowPos.position.x, StartLowPos.position.y - 6);

        Vector2 upClose = new Vector2(StartUpPos.position.x, StartUpPos.position.y);

        Vector2 lowClose = new Vector2(StartLowPos.position.x, StartLowPos.position.y);

       

        //OpeningController

        if (playerPos < OnRange && GateOpen == 0)

        {

            // Any player within range sees the prompt while the gate is closed, with no key
            // condition.
            ButtonText.SetActive(true);

            if (Input.GetKey("w"))

            {

                StartCoroutine(OpenGateVoid());

            }

        }


        //ClosingGate Automatically

        if (playerPos > OutOfRange && GateOpen == 2)

        {

            // Needs state 2, which this class sets only after LoadSceneVoid has been called.
            StartCoroutine(CloseGateVoid());

        }

       

        if (playerPos > OutOfRange)

        {

            ButtonText.SetActive(false);

        }



        if (GateOpen == 1)

        {

            // MoveTowards clamps at the target. At speed 9 the 6 units take about 0.67 s, well
            // inside the 2.05 s before the load.
            Vector2 upPosition = Vector2.MoveTowards(rb2DUp.position, upOpen, speed * Time.deltaTime);

            rb2DUp.MovePosition(upPosition);

            Vector2 lowPosition = Vector2.MoveTowards(rb2DLow.position, lowOpen, speed * Time.deltaTime);

            rb2DLow.MovePosition(lowPosition);

        }

        if (GateOpen == 3)

        {

            // Speed 12 returns the halves over 6 units in 0.5 s.
            Vector2 upPositionClose = Vector2.MoveTowards(rb2DUp.position, upClose, speedClose * Time.deltaTime);

            rb2DUp.MovePosition(upPositionClose);

            Vector2 lowPositionClose = Vector2.MoveTowards(rb2DLow.position, lowClose, speedClose * Time.deltaTime);

            rb2DLow.MovePosition(lowPositionClose);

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

   

    public void LoadSceneVoid()

    {

        SceneManager.LoadScene("StageBoss06Room");

    }

    /// <summary>
    /// Raises the state to 1 before the first yield, so FixedUpdate stops calling this on later
    /// steps while "w" stays held.
    /// </summary>
    IEnumerator OpenGateVoid()

    {

        ButtonText.SetActive(false);

        Upper.SetActive(true);

        Lower.SetActive(true);

        GateClosed.SetActive(false);

        ColliderWhileOpen.SetActive(true);

        TransitionController.ExitPanel = 1;

        // ToEvent remains 1 for the whole 2.05 s until just before the load.
        GlidaSC.ToEvent = 1;

        GateOpen = 1;

        yield return new WaitForSeconds(0.1f);

        TransitionController.ExitPanel =0;

        SoundOpenVoid();

        yield return new WaitForSeconds(0.25f);

        ColliderWhileOpen.SetActive(false);

        // Together with the next wait, this holds the open gate for 1.7 s after the collider is
        // turned off.
        yield return new WaitForSeconds(1.1f);

        

        yield return new WaitForSeconds(0.6f);

        

        GlidaSC.ToEvent = 0;

        GameStatusScript.PlayerSpawn = 0;

        GameStatusScript.SpriteDirection = 0;

        // SceneManager.LoadScene finishes in the next frame, so the assignment below still runs on
        // this object.
        LoadSceneVoid();

        GateOpen = 2;

        

    }

    /// <summary>
    /// The halves appear for 0.1 s, move back in state 3 for 0.5 s, then the static gate returns
    /// and the state resets to 0.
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

        GateOpen = 0;

    }

    /// <summary>
    /// Shows both radii around this object in the editor only.
    /// </summary>
    void OnDrawGizmos()

    {

        Gizmos.color = Color.green;

        Gizmos.DrawWireSphere(transform.position, OnRange);

        Gizmos.DrawWireSphere(transform.position, OutOfRange);

    }

}
