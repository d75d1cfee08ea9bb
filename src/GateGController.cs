/*
 * Opens a door for a player who holds key A, as read from GameStatusScript.KeyA. Inside OnRange
 * with the key, the door opens on W or, if CanOpen is 1, by itself. Opening swaps the closed
 * object for the open one, plays the gate sound and disables the door collider. Leaving the range
 * shows the closed object again, restores the collider and clears the cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateGController : MonoBehaviour
{
    public GameObject GateClose;
    public GameObject GateOpen;

    public float playerPos;

    public float OnRange = 1;

    public float GateCooldown;

    private Transform player;

    public GameObject TextButton;
    public GameObject TextClosed;

    public GameObject ColliderDoor;

    /// <summary>
    /// This is static, shared by every instance of this class; each Start rewrites it from KeyA, so
    /// a later change to KeyA reaches it only when some instance's Start runs again.
    /// </summary>
    public static float CanOpen;

    public float CanOpenfloat;

    public AudioSource audioSource;
    public AudioClip GateSound;
    // Start is called before the first frame update
    void Start()
    {
        if (GameStatusScript.KeyA == 0)
        {
            CanOpen = 0;
        }
        if (GameStatusScript.KeyA == 1)
        {
            CanOpen = 1;
        }

        player = GameObject.FindGameObjectWithTag("Player").transform;

        GateClose.SetActive(true);

        GateOpen.SetActive(false);

        GateCooldown = 0f;

        TextButton.SetActive(false);
        TextClosed.SetActive(false);

        ColliderDoor.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos < OnRange && GateCooldown == 0f && GameStatusScript.KeyA == 1)
        {
            TextButton.SetActive(true);
            TextClosed.SetActive(false);
            if (Input.GetKey("w"))
            {
                StartCoroutine(GateOpenVoid());
            }

            // When KeyA was 1 at Start, CanOpen is 1 and the door opens on approach without W.
            // When the key is gained later and no Start runs again, W is still needed.
            if (CanOpen == 1)
            {
                StartCoroutine(GateOpenVoid());
            }
        }

        if (playerPos < OnRange && GameStatusScript.KeyA == 0)
        {
            TextButton.SetActive(false);
            TextClosed.SetActive(true);
        }
        if (playerPos >  OnRange)
        {
            TextButton.SetActive(false);
            TextClosed.SetActive(false);

            GateClose.SetActive(true);

            GateOpen.SetActive(false);

            GateCooldown = 0f;

            ColliderDoor.SetActive(true);
        }

        // Without key A, the door collider is forced on every frame, whatever the range.
        if (GameStatusScript.KeyA == 0)
        {
            ColliderDoor.SetActive(true);
        }
    }

    public void PlaySoundVoid()
    {
    }

    public void PlayClosedSoundVoid()
    {
    }

    public void PlaySoundGate()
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

        PlaySoundGate();

        ColliderDoor.SetActive(false);

    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
