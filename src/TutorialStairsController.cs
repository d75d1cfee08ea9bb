/*
 * Moves the player between two stair ends. Update measures the distance to each spawn point, shows
 * the matching prompt, and sets the static Floor to 1 near A, 2 near B or 0 elsewhere. Pressing W
 * teleports the player to the other end and starts a 0.5 s cooldown. This class keeps its own
 * Floor, separate from TutorialDoorController's.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialStairsController : MonoBehaviour
{
    public GameObject PressButtonTextA;
    public Transform SpawnPositionA;
    public float OnRangeA = 3.5f;

    public GameObject PressButtonTextB;
    public Transform SpawnPositionB;
    public float OnRangeB = 3.5f;

    public float ButtonCooldown;
    /// <summary>
    /// Shared by all instances of this class but rewritten in each Update before being read, so the
    /// value from other instances never reaches the W checks.
    /// </summary>
    public static float Floor;
    public float Floorfloat;

    public float playerPosA;
    public float playerPosB;

    private Transform player;

    void Start()
    {
        // Requires a Player-tagged object at Start; otherwise reading .transform from the null
        // lookup throws.
        player = GameObject.FindGameObjectWithTag("Player").transform;

        PressButtonTextA.SetActive(false);
        PressButtonTextB.SetActive(false);

        Floor = 0;
        ButtonCooldown = 0;
    }

    void Update()
    {
        Floorfloat = Floor;
        playerPosA = Vector2.Distance(player.position, SpawnPositionA.position);
        playerPosB = Vector2.Distance(player.position, SpawnPositionB.position);

        // Strict comparisons: at exactly OnRangeA neither branch runs, leaving the prompt as it
        // was.
        if (playerPosA < OnRangeA)
        {
            Floor = 1;
            PressButtonTextA.SetActive(true);
        }
        if (playerPosA > OnRangeA)
        {
            PressButtonTextA.SetActive(false);
        }
        // Checked after A, so overlapping ranges resolve to Floor 2.
        if (playerPosB < OnRangeB)
        {
            Floor = 2;
            PressButtonTextB.SetActive(true);
        }
        if (playerPosB > OnRangeB)
        {
            PressButtonTextB.SetActive(false);
        }


        if (playerPosB > OnRangeB & playerPosA > OnRangeA)
        {
            Floor = 0;
        }

        if (ButtonCooldown == 0 && Floor == 1 && Input.GetKeyDown("w"))
        {
            // Teleporting lands inside B's range; only a new press of W sends the player back.
            player.position = SpawnPositionB.position;
            StartCoroutine(ButtonCooldownVoid());
        }
        if (ButtonCooldown == 0 && Floor == 2 && Input.GetKeyDown("w"))
        {
            player.position = SpawnPositionA.position;
            StartCoroutine(ButtonCooldownVoid());
        } 
    }

    /// <summary>
    /// ButtonCooldown becomes 1 before StartCoroutine returns and drops to 0 after 0.5 s, so a
    /// second press in that window is ignored.
    /// </summary>
    IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1f;
        yield return new WaitForSeconds(.5f);
        ButtonCooldown = 0f;
    }

    /// <summary>
    /// Editor-only visual of the two activation radii around the spawn points.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(SpawnPositionA.position, OnRangeA);
        Gizmos.DrawWireSphere(SpawnPositionB.position, OnRangeB);
    }
}
