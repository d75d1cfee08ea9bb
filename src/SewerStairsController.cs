/*
 * Pairs two stair points so that pressing w near one moves the player to the other. Each frame,
 * the player's distance to both points decides the prompt shown and the static Floor value, and
 * the teleport reads that value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SewerStairsController : MonoBehaviour
{
    public Transform SpawnPositionA;
    public Transform SpawnPositionB;
    private Transform player;
    public float playerPosA;
    public float playerPosB;
    public float OnRangeA = 3.5F;
    public float OnRangeB = 3.5F;
    public GameObject PressButtonTextA;
    public GameObject PressButtonTextB;
    public float ButtonCooldown;
    /// <summary>
    /// Floor is 1 near point A, 2 near point B and 0 when near neither; it is static, so all
    /// instances share it.
    /// </summary>
    public static float Floor;
    public float Floorfloat;
    void Start()
    {   
        player=GameObject.FindGameObjectWithTag("Player").transform;
        PressButtonTextA.SetActive(false);
        PressButtonTextB.SetActive(false);
        Floor=0F;
        ButtonCooldown=0F;
    }

    void Update()
    {
        // Copies the static into a field so its value shows in the inspector.
        Floorfloat=Floor;
        playerPosA = Vector2.Distance(player.position, SpawnPositionA.position);
        playerPosB = Vector2.Distance(player.position, SpawnPositionB.position);
        if(playerPosA<OnRangeA)
        {
            Floor=1F;
            PressButtonTextA.SetActive(true);
        }
        if(playerPosA>OnRangeA)
        {
            PressButtonTextA.SetActive(false);
        }
        // This runs after the A test, so when both points are in range B's value 2 wins.
        if(playerPosB<OnRangeB)
        {
            Floor=2F;
            PressButtonTextB.SetActive(true);
        }
        if(playerPosB>OnRangeB)
        {
            PressButtonTextB.SetActive(false);
        }
        // At a distance exactly equal to a range, neither test passes, so Floor keeps its previous
        // value.
        if(playerPosB>OnRangeB && playerPosA>OnRangeA)
        {
            Floor=0F;
        }
        // A press teleports once, however long the key is held; the cooldown below blocks the next
        // jump for half a second.
        if(ButtonCooldown==0F && Floor==1F && Input.GetKeyDown("w")){
            player.position = SpawnPositionB.position;
            StartCoroutine(ButtonCooldownVoid());
        }
        if(ButtonCooldown==0F && Floor==2F && Input.GetKeyDown("w")){
            player.position = SpawnPositionA.position;
            StartCoroutine(ButtonCooldownVoid());
        }
    }
    IEnumerator ButtonCooldownVoid(){
        ButtonCooldown=1F;
        yield return new WaitForSeconds(0.5F);
        ButtonCooldown=0F; 
    }
    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(SpawnPositionA.position, OnRangeA);
        Gizmos.DrawWireSphere(SpawnPositionB.position, OnRangeB);

    }
}
