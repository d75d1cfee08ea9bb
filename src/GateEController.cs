/*
 * Opens a fence gate once the player holds key B, read from GameStatusScript.KeyB. The first
 * opening needs W inside OnRange; after it, GateAlreadyOpen is 1 and the gate opens by itself on
 * every approach. Opening swaps the closed object for the open one and turns off the fence
 * collider; walking away swaps the objects back but leaves the collider off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateEController : MonoBehaviour
{
    public GameObject GateClose;
    public GameObject GateOpen;

    public float playerPos;

    public float OnRange = 3;

    public float GateCooldown;

    private Transform player;

    public GameObject TextButton;
    public GameObject TextClosed;

    public AudioSource audioSource;
    public AudioClip GateSound;

    public GameObject ColaiderFence;

    public float GateAlreadyOpen;
    
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;

        GateClose.SetActive(true);

        GateOpen.SetActive(false);

        GateCooldown = 0f;

        TextButton.SetActive(false);
        TextClosed.SetActive(false);

        // KeyB values other than 0 and 1 leave both the fence collider and GateAlreadyOpen as set
        // in the scene.
        if (GameStatusScript.KeyB == 1)
        {
            ColaiderFence.SetActive(false);

            GateAlreadyOpen = 1;
        }
        if (GameStatusScript.KeyB == 0)
        {
            ColaiderFence.SetActive(true);

            GateAlreadyOpen = 0;
        }


    }

    // Update is called once per frame
    void Update()
    {
        playerPos = Vector2.Distance(player.position, transform.position);

        // The first two branches exclude each other through GateAlreadyOpen; GateCooldown stays 1
        // during and after an opening, so neither branch starts a second routine until the player
        // leaves.
        if (playerPos < OnRange && GateCooldown == 0f && GameStatusScript.KeyB == 1 && GateAlreadyOpen == 0)
        {
            TextButton.SetActive(true);
            TextClosed.SetActive(false);
            if (Input.GetKey("w"))
            {
                StartCoroutine(GateOpenVoid());
            }
        }

        if (playerPos < OnRange && GateCooldown == 0f && GateAlreadyOpen == 1)
        {
            TextButton.SetActive(false);

            StartCoroutine(GateOpenVoid());
            
        }

        // Without the key, only the locked text is shown and nothing opens.
        if (playerPos < OnRange && GateCooldown == 0f && GameStatusScript.KeyB == 0)
        {
            TextButton.SetActive(false);
            TextClosed.SetActive(true);
            
        }
        if (playerPos >  OnRange)
        {
            GateClose.SetActive(true);

            GateOpen.SetActive(false);

            GateCooldown = 0f;

            TextButton.SetActive(false);
            TextClosed.SetActive(false);
        }
    }

    public void PlaySoundVoid()
    {
    }

    public void PlayClosedSoundVoid()
    {
    }

    public void GateSoundVoid()
    {
        audioSource.clip = GateSound;
        audioSource.Play();
    }
    IEnumerator GateOpenVoid()
    {
        GateCooldown = 1;

        GateClose.SetActive(true);

        yield return new WaitForSeconds(0.1f);
        GateClose.SetActive(false);

        GateOpen.SetActive(true);

        ColaiderFence.SetActive(false);

        GateSoundVoid();

        // GateAlreadyOpen switches to 1 only 2 s after opening; until then, a return after leaving
        // still needs W.
        yield return new WaitForSeconds(2f);

        GateAlreadyOpen = 1;

    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
