/*
 * Runs a herb pickup guarded by GameStatusScript.ItemAStageSiloPick that drops two copies of
 * HierbasPrefab. Update shows the prompt while the player is in range and the flag is 0. On "a",
 * CheckObject spawns at spawnItem and spawnItem2, sets the static Collect, plays soundCollect and
 * sets the flag to 250. Start clears Collect but leaves the flag as it was.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController4 : MonoBehaviour
{
    public float playerPos;
    private Transform player;

    public float OnRange = 3f;
    public float ButtonCooldown;
    public static float Collect;
    public float Collectfloat;
    public GameObject PressButton;

    public AudioSource audioSource;
    public AudioClip soundCollect;

    public GameObject HierbasPrefab;
    public Transform spawnItem;
    public Transform spawnItem2;
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        // Clears the class-wide Collect, so it does not survive into a new instance.
        Collect = 0;
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {
        Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemAStageSiloPick == 0)
        {
            ShowText();
            // With OnRange 3, a player at 2.9 holding "a" triggers this branch once. The flag
            // becomes 250, so the outer check fails from the next frame on.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemAStageSiloPick == 0)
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
            // This hides the prompt in the same frame that ShowText turned it on.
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
        Instantiate(HierbasPrefab, spawnItem.position, spawnItem.rotation);
        Instantiate(HierbasPrefab, spawnItem2.position, spawnItem2.rotation);
        Collect = 1;
        PlaySoundCollect();


        GameStatusScript.ItemAStageSiloPick = 250f;//si obtienes el objeto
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
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }

}
