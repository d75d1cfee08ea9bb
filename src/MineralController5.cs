/*
 * Makes this object a single-use pickup. Update measures the player's distance; inside OnRange,
 * while GameStatusScript.ItemBStageEPick is 0, it shows PressButton and accepts the held "a" key.
 * CheckObject then spawns MineralPrefab at spawnItem, plays soundCollect and stores 350 in that
 * flag, which keeps the pickup closed across reloads. The static Collect is zeroed in Awake, so it
 * only tracks the current load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController5 : MonoBehaviour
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

        if (GameStatusScript.ItemBStageEPick == 0)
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

        if (playerPos <= OnRange && GameStatusScript.ItemBStageEPick == 0)
        {
            ShowText();

            // Input.GetKey reports a held key on every frame. The flag and Collect both change
            // inside CheckObject, so only the first qualifying frame spawns an item.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemBStageEPick == 0)

            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());

            }

        }

        if (playerPos > OnRange)
        {
            Invoke("HideText", 0.2f);

        }

        // Covers the pickup frame, in which ShowText has already turned the prompt on.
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
        Instantiate(MineralPrefab, spawnItem.position, spawnItem.rotation);
        Collect = 1;
        PlaySoundCollect();
        GameStatusScript.ItemBStageEPick = 350;

    }




    public void PlaySoundCollect()
    {

        audioSource.clip = soundCollect;

        audioSource.Play();


    }
    /// <summary>
    /// Holds ButtonCooldown at 1 for 0.1 seconds; Update requires it to be 0 before it will
    /// trigger.
    /// </summary>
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
