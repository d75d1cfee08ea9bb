/*
 * Drives a sliding gate in two halves that opens while the player holds W within OnRange and shuts
 * itself once the player passes OutOfRange. The coroutines and FixedUpdate share GateOpen: 0
 * closed, 1 opening, 2 open, 3 closing. Timed coroutines swap the sprites, the temporary collider
 * and the sounds and advance the state, while FixedUpdate moves the two rigidbodies toward the
 * target chosen by that state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateC2Controller : MonoBehaviour
{
    public GameObject Upper;
    public GameObject Lower;
    public GameObject GateClosed;

    private Transform player;

    public Transform UpperPos;
    public Transform LowerPos;
    public Transform StartUpPos;
    public Transform StartLowPos;
    public float playerPos;
    /// <summary>
    /// Inner radius for the prompt and the W press. OutOfRange is the outer radius that hides the
    /// prompt and closes an open gate.
    /// </summary>
    public float OnRange = 6;
    public float OutOfRange = 15;
    private float speed = 9;
    private float speedClose = 12;
    private Vector2 ObjetiveUp;
    private Vector2 ObjetiveLow;
    private Vector2 ObjetiveUpClose;
    private Vector2 ObjetiveLowClose;
    public Rigidbody2D rb2DUp;
    public Rigidbody2D rb2DLow;
    /// <summary>
    /// Written only inside the coroutines. W is accepted only in state 0 and distance closes only
    /// in state 2, so an opening and a closing never overlap.
    /// </summary>
    public float GateOpen;
    public GameObject ButtonText;
    public GameObject ColliderWhileOpen;
    public AudioSource audioSource;
    public AudioClip soundOpen;
    public AudioClip soundClose;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        GateClosed.SetActive(true);
        Upper.SetActive(false);
        Lower.SetActive(false);
        // UpperPos and LowerPos begin on the start markers, which are also the closing targets.
        UpperPos.position = StartUpPos.position;
        LowerPos.position = StartLowPos.position;
        GateOpen = 0;

        ButtonText.SetActive(false);
        ColliderWhileOpen.SetActive(false);
    }

    void FixedUpdate()
    {
        playerPos = Vector2.Distance(player.position, transform.position);

        // Targets are worked out again each step from the start markers: open is 6 units up and
        // down, closed is the markers themselves.
        ObjetiveUp = new Vector2(StartUpPos.position.x, StartUpPos.position.y + 6f);
        ObjetiveLow = new Vector2(StartLowPos.position.x, StartLowPos.position.y - 6f);
        ObjetiveUpClose = new Vector2(StartUpPos.position.x, StartUpPos.position.y);
        ObjetiveLowClose = new Vector2(StartLowPos.position.x, StartLowPos.position.y);

        //OpenGate
        if (playerPos < OnRange && GateOpen == 0)
        {
            ButtonText.SetActive(true);
            // Holding W passes this test on many steps, but OpenGateVoid sets GateOpen to 1 before
            // it first yields, so later steps fail the state check and no second coroutine starts.
            if (Input.GetKey("w"))
            {
                StartCoroutine(OpenGateVoid());
            }
        }

        // Closing needs the fully open state. A player at 12 units leaves the gate open; past 15
        // it starts closing.
        if (playerPos > OutOfRange && GateOpen == 2)
        {
            StartCoroutine(CloseGateVoid());
        }

        //CloseGate
        if (playerPos > OutOfRange)
        {
            ButtonText.SetActive(false);
        }

        //Open
        if (GateOpen == 1)
        {
            // At speed 9 the 6-unit slide takes about 0.67 s, which fits inside the 0.95 s before
            // GateOpen becomes 2.
            Vector2 newPos = Vector2.MoveTowards(rb2DUp.position, ObjetiveUp, speed * Time.deltaTime);
            // MoveTowards stops exactly on the target, so a half that has arrived stays put while
            // the state lasts.
            rb2DUp.MovePosition(newPos);

            Vector2 newPosLow = Vector2.MoveTowards(rb2DLow.position, ObjetiveLow, speed * Time.deltaTime);
            rb2DLow.MovePosition(newPosLow);
        }

        //CLose
        if (GateOpen == 3)
        {
            // At speed 12 the 6-unit return takes 0.5 s, within the 0.6 s before the closed
            // sprite comes back.
            Vector2 newPos = Vector2.MoveTowards(rb2DUp.position, ObjetiveUpClose, speedClose * Time.deltaTime);
            rb2DUp.MovePosition(newPos);

            Vector2 newPosLow = Vector2.MoveTowards(rb2DLow.position, ObjetiveLowClose, speedClose * Time.deltaTime);
            rb2DLow.MovePosition(newPosLow);
        }
    }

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
    /// The halves become visible and the closed sprite hides in the same step the state turns 1, so
    /// the slide is seen from its start. ColliderWhileOpen is removed 0.35 s (0.1 + 0.25) into the
    /// opening.
    /// </summary>
    IEnumerator OpenGateVoid()
    {
        ButtonText.SetActive(false);
        Upper.SetActive(true);
        Lower.SetActive(true);
        GateClosed.SetActive(false);
        ColliderWhileOpen.SetActive(true);
        GateOpen = 1;
        yield return new WaitForSeconds(0.1f);
        //ANIM: Abrir
        SoundOpenVoid();
        yield return new WaitForSeconds(.25f);
        ColliderWhileOpen.SetActive(false);
        yield return new WaitForSeconds(.6f);
        GateOpen = 2;
    }

    /// <summary>
    /// Reveals the halves before entering state 3 so the return slide is visible. Afterwards the
    /// halves hide, the closed sprite comes back, and state 0 allows another opening.
    /// </summary>
    IEnumerator CloseGateVoid()
    {
        Upper.SetActive(true);
        Lower.SetActive(true);
        GateClosed.SetActive(false);
        GateOpen = 3;
        yield return new WaitForSeconds(0.1f);
        //ANIM: Cerrar
        SoundCloseVoid();
        yield return new WaitForSeconds(.5f);
        Upper.SetActive(false);
        Lower.SetActive(false);
        GateClosed.SetActive(true);
        GateOpen = 0;
    }
    /// <summary>
    /// The smaller circle is OnRange and the larger one is OutOfRange.
    /// </summary>
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
        Gizmos.DrawWireSphere(transform.position, OutOfRange);
    }
}
