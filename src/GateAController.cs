/*
 * Opens a locked fence gate when the static GameStatusScript.KeyA is 1 and the player holds W
 * nearby, and closes it again once they step out of range. Update shows either the prompt or the
 * closed text, and GateOpenVoid swaps the gate sprites, plays the sound and turns off
 * ColliderFence. GateCooldown blocks repeat openings until the player leaves OnRange, which resets
 * it to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateAController : MonoBehaviour
{

    public GameObject GateClose;
    public GameObject GateOpen;
    public float playerPos;
    private Transform player;
    public float OnRange = 1;
    public float GateCooldown;
    public AudioSource audioSource;
    public AudioClip openSound;
    //Collider
    public GameObject ColliderFence;
    //texto
    public GameObject ButtonText;
    public GameObject ClosedText;

    void Start()
    {
        ColliderFence.SetActive(true);
        player = GameObject.FindGameObjectWithTag("Player").transform;
        GateClose.SetActive(true);
        GateOpen.SetActive(false);
        GateCooldown = 0;

        ButtonText.SetActive(false);
        ButtonText.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        playerPos = Vector2.Distance(player.position, transform.position);
        // GateCooldown turns 1 as soon as the coroutine starts, so a held W opens the gate only
        // once per visit.
        if (playerPos < OnRange && GateCooldown == 0 && GameStatusScript.KeyA == 1)
        {
            ButtonText.SetActive(true);
            ClosedText.SetActive(false);
            if (Input.GetKey("w"))
            {
                StartCoroutine(GateOpenVoid());
            }
        }
        // Leaving range puts everything back: the closed sprite, the blocking collider, no texts,
        // and the cooldown cleared.
        if (playerPos > OnRange)
        {
            GateClose.SetActive(true);
            GateOpen.SetActive(false);
            GateCooldown = 0;
            ColliderFence.SetActive(true);
            ButtonText.SetActive(false);
            ClosedText.SetActive(false);
        }

        //ClosedText
        if (GameStatusScript.KeyA == 0)
        {
            ColliderFence.SetActive(true);
            ClosedText.SetActive(true);
        }
    }

    public void PlaySoundVoid()
    {
        audioSource.clip = openSound;
        audioSource.Play();
    }

    //Animacion de entrada/salida
    IEnumerator GateOpenVoid()
    {
        GateCooldown = 1;
        // The closed sprite stays shown for 0.1 s before the open sprite replaces it, and the
        // fence collider is removed only after that.
        GateClose.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        GateClose.SetActive(false);
        GateOpen.SetActive(true);
        PlaySoundVoid();
        ColliderFence.SetActive(false);
    }
    //Rango
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
