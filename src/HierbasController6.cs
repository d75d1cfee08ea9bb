/*
 * Runs a herb pickup tied to GameStatusScript.ItemAStageLowerPick. Each frame Update compares the
 * player's distance with OnRange. While the flag is 0 it shows the prompt and accepts "a", which
 * calls CheckObject to spawn one HierbasPrefab, play the sound and set the flag to 250. The
 * cooldown coroutine and the static Collect add two more guards against a repeat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController6 : MonoBehaviour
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
        player = GameObject.FindGameObjectWithTag("Player").transform;
        // Start resets the class-wide Collect with no condition.
        Collect = 0;
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {
        Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemAStageLowerPick == 0)
        {
            ShowText();
            // When this fires, CheckObject runs before the cooldown starts, so Collect is already
            // 1 as soon as this frame continues.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemAStageLowerPick == 0)
            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());
            }
        }

        if (playerPos > OnRange)
        {
            Invoke("HideText", 0.2f);
        }
        // This comes last in Update, so it overrides any ShowText from earlier in the frame.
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


        GameStatusScript.ItemAStageLowerPick = 250f;//si obtienes el objeto
    }
    public void PlaySoundCollect()
    {
        audioSource.clip = soundCollect;
        audioSource.Play();
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so the 0.1 s lock lasts longer when the game runs slower.
    /// </summary>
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
