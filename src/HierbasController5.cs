/*
 * Runs a one-copy herb pickup tied to GameStatusScript.ItemBStageSiloPick. Update measures the
 * distance to the Player-tagged object and shows the prompt while it is within OnRange and the
 * flag is 0. On "a" it calls CheckObject, which spawns HierbasPrefab, plays the sound and writes
 * 250 to the flag, closing the pickup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController5 : MonoBehaviour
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
    void Start()
    {
        // If no object tagged Player exists at Start, this throws and player stays unset.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        Collect = 0;
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {
        Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemBStageSiloPick == 0)
        {
            ShowText();
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemBStageSiloPick == 0)
            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());
            }
        }

        if (playerPos > OnRange)
        {
            // Queued on every out-of-range frame, so several HideText calls can be pending at
            // once. Each one only deactivates the prompt.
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
        Instantiate(HierbasPrefab, spawnItem.position, spawnItem.rotation);
        Collect = 1;
        PlaySoundCollect();


        // Any nonzero value blocks the zero checks in Update.
        GameStatusScript.ItemBStageSiloPick = 250f;//si obtienes el objeto
    }
    public void PlaySoundCollect()
    {
        // Replaces the clip the AudioSource holds before playing.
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
