/*
 * Opens a gate automatically when the player comes within OnRange and shuts it when they leave; no
 * key or button is needed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateBController : MonoBehaviour
{

    public GameObject GateClose;
    public GameObject GateOpen;
    public float playerPos;
    private Transform player;
    public float OnRange = 1;
    public float GateCooldown;
    public AudioSource audioSource;
    public AudioClip GateSound;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        GateClose.SetActive(true);
        GateOpen.SetActive(false);
        GateCooldown = 0;
    }

    // Update is called once per frame
    void Update()
    {
        playerPos = Vector2.Distance(player.position, transform.position);
        // GateOpenVoid sets GateCooldown to 1 before its first wait, so only one coroutine starts
        // per visit.
        if (playerPos < OnRange && GateCooldown == 0)
        {
            StartCoroutine(GateOpenVoid());
        }
        // Leaving range snaps the gate shut at once with no sound, and clearing GateCooldown lets
        // the next approach open it again.
        if (playerPos > OnRange)
        {
            GateClose.SetActive(true);
            GateOpen.SetActive(false);
            GateCooldown = 0;
        }
    }

    public void PlaySoundVoid()
    {
        audioSource.clip = GateSound;
        audioSource.Play();
    }

    //Animacion de entrada/salida
    IEnumerator GateOpenVoid()
    {
        GateCooldown = 1;
        GateClose.SetActive(true);
        // The open sprite and the sound come 0.1 s after the player enters range.
        yield return new WaitForSeconds(0.1f);
        GateClose.SetActive(false);
        GateOpen.SetActive(true);
        PlaySoundVoid();
    }
    //Rango
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
