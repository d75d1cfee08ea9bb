/*
 * Offers a one-time pickup using GameStatusScript.ItemEStageAPick, the same flag as
 * MineralController, so taking either pickup disables the prompt of both. There is no Awake here:
 * Start zeroes the static Collect only while the flag is 0, so Collect otherwise keeps its value
 * from an earlier load. The flag gates every prompt and pickup test in Update, so a leftover 1
 * there has no further effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController3 : MonoBehaviour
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



    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;

        if (GameStatusScript.ItemEStageAPick == 0)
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

        if (playerPos <= OnRange && GameStatusScript.ItemEStageAPick == 0)
        {
            ShowText();

            // All four conditions must hold in one frame. After CheckObject, Collect is 1 and the
            // flag is 350, so none of the later frames pass.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemEStageAPick == 0)

            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());

            }

        }

        if (playerPos > OnRange)
        {
            Invoke("HideText", 0.2f);

        }

        // Hides the prompt in the same frame that ShowText turned it on for the pickup.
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
        GameStatusScript.ItemEStageAPick = 350;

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
