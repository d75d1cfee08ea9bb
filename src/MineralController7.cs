/*
 * Shows a pickup prompt within OnRange and, on the held "a" key, spawns MineralPrefab at spawnItem
 * and plays soundCollect. Unlike the other mineral controllers, Update never tests a
 * GameStatusScript flag and CheckObject never writes one, so the static Collect is the only guard.
 * Awake zeroes Collect on each load, so the pickup is offered again each time the scene loads.
 * Start reads GameStatusScript.ItemAStageIntroPick but only to zero Collect again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController7 : MonoBehaviour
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
    public Transform spawnItem;



    void Awake()
    {
        Collect = 0;

    }


    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;

        if (GameStatusScript.ItemAStageIntroPick == 0)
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

        // Only distance is tested here, so the prompt appears in range even after a pickup; the
        // Collect == 1 check at the end of Update hides it again in the same frame.
        if (playerPos <= OnRange)
        {
            ShowText();

            // Collect becomes 1 inside CheckObject, so this passes once per load.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0)

            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());

            }

        }

        if (playerPos > OnRange)
        {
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

    /// <summary>
    /// Sets only the static Collect, so the pickup is remembered only until the next scene load.
    /// </summary>
    public void CheckObject()
    {
        Instantiate(MineralPrefab, spawnItem.position, spawnItem.rotation);
        Collect = 1;
        PlaySoundCollect();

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
