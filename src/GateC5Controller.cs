using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sliding double gate driven by GateOpen: 0 closed, 1 sliding open, 2 fully open, 3 sliding shut,
/// then back to 0.
/// </summary>
public class GateC5Controller : MonoBehaviour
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

    public float OnRange = 6;
    public float OutOfRange = 15;

    float speed = 9;
    float speedClose = 12;

    Vector2 ObjetiveUp;
    Vector2 ObjetiveLow;

    Vector2 ObjetiveUpClose;
    Vector2 ObjetiveLowClose;

    public Rigidbody2D rb2DUp;
    public Rigidbody2D rb2DLow;

    /// <summary>
    /// Holds only the whole values 0 to 3, so the exact == checks in FixedUpdate are safe on this
    /// float.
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
        // Needs exactly one object tagged "Player" in the scene, or this line throws.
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
        playerPos = Vector2.Distance(player.position, transform.position);

        // The open targets sit 6 units above the upper start and 6 below the lower start. A start
        // at y = 2 gives an open target of y = 8.
        Vector2 ObjetiveUp = new Vector2(StartUpPos.position.x, StartUpPos.position.y + 6);
        Vector2 ObjetiveLow = new Vector2(StartLowPos.position.x, StartLowPos.position.y - 6);

        Vector2 ObjetiveUpClose = new Vector2(StartUpPos.position.x, StartUpPos.position.y);
        Vector2 ObjetiveLowClose = new Vector2(StartLowPos.position.x, StartLowPos.position.y);

        // Input.GetKey stays true while the key is held, and the coroutine sets GateOpen to 1 before
        // its first yield, so a held key starts one open routine.
        if (playerPos < OnRange && GateOpen == 0)
        {
            ButtonText.SetActive(true);

            if (Input.GetKey("w"))
            {
                StartCoroutine(OpenGateVoid());
            }
        }
        // The gap between OnRange (6) and OutOfRange (15) means a player between the two rings
        // neither opens nor closes the gate.
        if (playerPos > OutOfRange && GateOpen == 2)
        {
            StartCoroutine(CloseGateVoid());
        }
        if (playerPos > OutOfRange)
        {
            ButtonText.SetActive(false);
        }

        // MovePosition on the rigidbodies keeps the slide inside physics, and speed * deltaTime
        // makes it frame-rate independent. At 9 units per second the 6-unit slide takes about 0.67
        // s.
        if (GateOpen == 1)
        {
            Vector2 newpositionup = Vector2.MoveTowards(rb2DUp.position, ObjetiveUp, speed * Time.deltaTime);
            rb2DUp.MovePosition(newpositionup);

            Vector2 newpositionlow = Vector2.MoveTowards(rb2DLow.position, ObjetiveLow, speed * Time.deltaTime);
            rb2DLow.MovePosition(newpositionlow);
        }

        if (GateOpen == 3)
        {
            Vector2 newpositionup = Vector2.MoveTowards(rb2DUp.position, ObjetiveUpClose, speedClose * Time.deltaTime);
            rb2DUp.MovePosition(newpositionup);

            Vector2 newpositionlow = Vector2.MoveTowards(rb2DLow.position, ObjetiveLowClose, speedClose * Time.deltaTime);
            rb2DLow.MovePosition(newpositionlow);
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

    IEnumerator OpenGateVoid()
    {
        ButtonText.SetActive(false);

        Upper.SetActive(true);
        Lower.SetActive(true);

        GateClosed.SetActive(false);

        ColliderWhileOpen.SetActive(true);

        GateOpen = 1;

        yield return new WaitForSeconds(0.1f);

        SoundOpenVoid();

        // 0.1 s + 0.25 s + 0.6 s of sliding at speed 9 covers about 8.6 units, more than the
        // 6-unit travel, so the halves arrive before state 2.
        yield return new WaitForSeconds(0.25f);

        ColliderWhileOpen.SetActive(false);

        yield return new WaitForSeconds(0.6f);

        GateOpen = 2;
    }

    IEnumerator CloseGateVoid()
    {
        Upper.SetActive(true);
        Lower.SetActive(true);

        GateClosed.SetActive(false);

        GateOpen = 3;

        yield return new WaitForSeconds(0.1f);

        SoundCloseVoid();

        // At speed 12 the halves close 6 units in 0.5 s, so they are back at the start before
        // the static closed gate is swapped in.
        yield return new WaitForSeconds(0.5f);

        Upper.SetActive(false);
        Lower.SetActive(false);

        GateClosed.SetActive(true);

        GateOpen = 0;
    }
    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
        Gizmos.DrawWireSphere(transform.position, OutOfRange);
    }
}
