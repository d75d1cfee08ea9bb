/*
 * Swaps a closed gate object for an open one when the player comes within OnRange, and swaps back
 * when they leave. GateCooldown, 0 or 1, keeps it to one open routine per visit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateDController : MonoBehaviour
{
    public GameObject GateClose;
    public GameObject GateOpen;

    public float playerPos;

    public float OnRange = 1;

    public float GateCooldown;

    private Transform player;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;

        GateClose.SetActive(true);

        GateOpen.SetActive(false);

        GateCooldown = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        playerPos = Vector2.Distance(player.position, transform.position);

        // GateOpenVoid sets GateCooldown to 1 before its first yield, so later frames in range
        // start no new routine.
        if (playerPos < OnRange && GateCooldown == 0)
        {
            StartCoroutine(GateOpenVoid());
        }
        // At exactly OnRange neither branch runs; leaving resets the cooldown so the next visit
        // opens again.
        if (playerPos > OnRange)
        {
            GateClose.SetActive(true);

            GateOpen.SetActive(false);

            GateCooldown = 0f;
        }
    }

    IEnumerator GateOpenVoid()
    {
        GateCooldown = 1f;

        GateClose.SetActive(true);

        yield return new WaitForSeconds(0.1f);
        GateClose.SetActive(false);

        
        GateOpen.SetActive(true);

    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
