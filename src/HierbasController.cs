/*
 * Runs a one-time herb pickup point. Each frame Update measures the player's distance and shows
 * the PressButton prompt while the player is within OnRange and GameStatusScript.ItemBStageAPick
 * is 0. Pressing "a" there calls CheckObject, which spawns HierbasPrefab, plays the sound and sets
 * the flag to 250. After that the zero checks fail, so neither the prompt nor the pickup returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController : MonoBehaviour
{
    public float playerPos;
    private Transform player;

    public float OnRange = 3f;
    public float ButtonCooldown;
    /// <summary>
    /// Static, so every instance of this class in the scene shares it; Awake resets it to 0.
    /// </summary>
    public static float Collect;
    public float Collectfloat;
    public GameObject PressButton;

    public AudioSource audioSource;
    public AudioClip soundCollect;

    public GameObject HierbasPrefab;
    public Transform spawnItem;
    void Awake()
    {
        Collect = 0;
    }

    void Start()
    {
        // Needs an object tagged Player when Start runs; if there is none, reading .transform
        // throws.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        if (GameStatusScript.ItemBStageAPick == 0f)//si no tiene este objeto
        {
            Collect = 0;
        }
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {   Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemBStageAPick == 0)
        {
            ShowText();
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemBStageAPick == 0)
            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());
            }
        }

        if (playerPos > OnRange)
        {
            // This runs every frame while the player is outside, so a HideText lands 0.2 s after
            // each such frame. For example, at distance 3.2 with OnRange 3.
            Invoke("HideText", 0.2f);
        }
        // This check comes after the pickup branch, so on the pickup frame the prompt that was
        // just shown is turned off again.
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


        GameStatusScript.ItemBStageAPick = 250f;//si obtienes el objeto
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
