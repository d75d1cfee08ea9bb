/*
 * Runs a herb pickup guarded by GameStatusScript.ItemAStageAPick, the same flag HierbasController1
 * uses. A pickup through either class therefore hides the other's prompt. This class has no Awake.
 * Start zeroes the static Collect each time an instance starts, whatever the flag holds, and
 * Update then follows the same range, key and flag checks, spawning one prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows its prompt only while ItemAStageAPick is 0, and sets it when the herb is collected.
/// </summary>
public class HierbasController3 : MonoBehaviour
{
    public float playerPos;
    private Transform player;

    public float OnRange = 3f;
    public float ButtonCooldown;
    /// <summary>
    /// Shared by all instances of this class. Start, not Awake, clears it.
    /// </summary>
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
        Collect = 0;
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {
        Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange &&  GameStatusScript.ItemAStageAPick == 0)
        {
            ShowText();
            // Collect == 0 and the flag check both repeat the outer test. Once CheckObject has
            // run, they keep a held key from spawning again.
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 &&  GameStatusScript.ItemAStageAPick == 0)
            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());
            }
        }

        if (playerPos > OnRange)
        {
            // HideText is delayed 0.2 s. If the player comes back within that time, the pending
            // call still hides the prompt, and the next in-range frame shows it again.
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
        GameStatusScript.ItemAStageAPick = 250f;
    }
    public void PlaySoundCollect()
    {
        audioSource.clip = soundCollect;
        audioSource.Play();
    }
    IEnumerator ButtonCooldownVoid()
    {
        // ButtonCooldown stays 1 for 0.1 s of game time, then returns to 0.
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
