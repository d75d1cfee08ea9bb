/*
 * Opens a door for a player who holds key A, read from GameStatusScript.KeyA. Inside OnRange the
 * prompt shows, and holding W opens the door, swapping the closed object for the open one and
 * disabling the door collider. Leaving the range restores the closed object and collider and
 * clears the cooldown, so each visit needs W again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateFController : MonoBehaviour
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
    /// This is static, so every instance of this class shares one value, and each instance's Start
    /// overwrites it from KeyA.
    /// </summary>
    public static float CanOpen;

    public float CanOpenfloat;

    public AudioSource audioSource;
    public AudioClip GateSound;
    // Start is called before the first frame update
    void Start()
    {
        // For KeyA values other than 0 and 1, CanOpen keeps whatever it held before.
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
            // GateOpenVoid sets GateCooldown to 1 before its first yield, so holding W starts one
            // routine per visit.
            if (Input.GetKey("w"))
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

        // With no key A, the door collider is forced on each frame, whatever the range.
        if (GameStatusScript.KeyA == 0)
        {
            ColliderDoor.SetActive(true);
        }
    }

    public void PlaySoundVoid()
    {
        audioSource.clip = GateSound;
        audioSource.Play();
    }

    public void PlayClosedSoundVoid()
    {
    }
    IEnumerator GateOpenVoid()
    {
        GateCooldown = 1;

        GateClose.SetActive(true);

        yield return new WaitForSeconds(0.1f);
        GateClose.SetActive(false);

        GateOpen.SetActive(true);

        PlaySoundVoid();

        ColliderDoor.SetActive(false);

    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
