/*
 * Runs the herb pickup for the intro stage. Unlike the other herb controllers, it keeps the static
 * Collect in step with GameStatusScript.ItemBStageIntroPick. Start sets Collect from the flag, and
 * the end of Update does it again every frame. Flag 0 gives Collect 0, flag 1 gives Collect 1, and
 * any other value leaves Collect as it was. HierbasController7 uses the same flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasStageIntroController : MonoBehaviour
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
    void Awake()
    {
        Collect = 0;
    }

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        if (GameStatusScript.ItemBStageIntroPick == 0f)//si no tiene este objeto
        {
            Collect = 0;
        }
        // With flag 1, Collect starts at 1, so the prompt condition in Update fails from the first
        // frame.
        if (GameStatusScript.ItemBStageIntroPick == 1f)//si obtiene el objeto
        {
            Collect = 1;
        }
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {
        Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);
        // Collect is part of this outer test, so the key branch only needs the cooldown check.
        if (playerPos <= OnRange && Collect == 0 && GameStatusScript.ItemBStageIntroPick == 0)
        {
            ShowText();
            if (Input.GetKey("a") && ButtonCooldown == 0)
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
        // This sync runs after the prompt and key checks, so a flag change made elsewhere only
        // affects them from the next frame.
        if (GameStatusScript.ItemBStageIntroPick == 0f)//si no tiene este objeto
        {
            Collect = 0;
        }
        // After CheckObject the flag is 250, not 1. Neither branch matches then, so Collect stays
        // at the 1 that CheckObject set.
        if (GameStatusScript.ItemBStageIntroPick == 1f)//si obtiene el objeto
        {
            Collect = 1;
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


        GameStatusScript.ItemBStageIntroPick = 250f;//si obtienes el objeto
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
