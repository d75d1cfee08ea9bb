/*
 * Works as a one-time pickup that spawns three copies of MineralPrefab, at spawnItemA, spawnItemB
 * and spawnItemC, when the player holds "a" within OnRange. CheckObject writes 350 into
 * GameStatusScript.ItemFStageAPick, and both tests in Update require that flag to be 0, so after
 * one pickup the prompt and the spawn stay off, even after a reload. Collect is static and Awake
 * resets it each load, so on its own it only blocks repeats within the current load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController1 : MonoBehaviour
{
    public float OnRange = 3f;
    public float playerPos;
    Transform player;

    public float ButtonCooldown;
    public static float Collect;
    public float Collectfloat;

    public GameObject PressButton;

    public AudioSource audioSource;
    public AudioClip soundCollect;
    public GameObject MineralPrefab;
    public Transform spawnItemA;
    public Transform spawnItemB;
    public Transform spawnItemC;


    void Awake()
    {
        Collect = 0;

    }


    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;

        if (GameStatusScript.ItemFStageAPick == 0)
        {
            Collect = 0;
        }

        ButtonCooldown = 0;
        PressButton.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        Collectfloat = Collect;

        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemFStageAPick == 0)
        {
            ShowText();

            // GetKey is true for every frame the key is held. The flag check stops repeats once
            // CheckObject has run, and the 0.1 second cooldown also blocks any second trigger in
            // the frames right after it.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemFStageAPick == 0)

            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());

            }

        }

        if (playerPos > OnRange)
        {
            // Called every frame while the player is out of range, so several delayed hides can be
            // queued; the prompt goes off about 0.2 seconds after the player leaves.
            Invoke("HideText", 0.2f);

        }

        if (Collect == 1)
        {
            PressButton.SetActive(false);
        }

    }



    public void ShowText()
    {

        PressButton.SetActive(true);
    }

    public void HideText()
    {

        PressButton.SetActive(false);
    }

    public void CheckObject()
    {
        // All three spawns happen in one call, so one key press yields three minerals.
        Instantiate(MineralPrefab, spawnItemA.position, spawnItemA.rotation);
        Instantiate(MineralPrefab, spawnItemB.position, spawnItemB.rotation);
        Instantiate(MineralPrefab, spawnItemC.position, spawnItemC.rotation);
        Collect = 1;
        PlaySoundCollect();
        GameStatusScript.ItemFStageAPick = 350;

    }




    public void PlaySoundCollect()
    {

        audioSource.clip = soundCollect;

        audioSource.Play();


    }
    IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1;
        yield return new WaitForSeconds(0.1f);

        ButtonCooldown = 0;
    }


    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;

        Gizmos.DrawWireSphere(this.transform.position, OnRange);
    }
}
