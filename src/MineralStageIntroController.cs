/*
 * Runs a one-time pickup driven by GameStatusScript.ItemAStageIntroPick. The static Collect has
 * three states: 0 means available, 1 means taken in this load, and 2 means the flag is 1. Both
 * Start and the end of Update re-derive Collect from the flag: flag 0 gives Collect 0, and flag 1
 * gives Collect 2. A pickup sets the flag to 350, which matches neither case, so Collect stays 1
 * and the prompt never returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralStageIntroController : MonoBehaviour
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

        if (GameStatusScript.ItemAStageIntroPick == 1)
        {
            Collect = 2;
        }

        ButtonCooldown = 0;
        PressButton.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        Collectfloat = Collect;

        playerPos = Vector2.Distance(player.position, transform.position);

        // The prompt needs Collect == 0 and the flag at 0. When the flag is 1, Collect is forced
        // to 2, so the pickup is never offered.
        if (playerPos <= OnRange && Collect == 0 && GameStatusScript.ItemAStageIntroPick == 0)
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


        // Runs after the pickup test, so Collect set to 1 in CheckObject survives: the flag is
        // already 350 by then and neither branch fires.
        if (GameStatusScript.ItemAStageIntroPick == 0)
        {
            Collect = 0;
        }

        if (GameStatusScript.ItemAStageIntroPick == 1)
        {
            Collect = 2;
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
        // A value of 350 keeps this pickup closed on later loads, since both Start and Update
        // leave Collect untouched for it.
        GameStatusScript.ItemAStageIntroPick = 350;

    }




    public void PlaySoundCollect()
    {

        audioSource.clip = soundCollect;

        audioSource.Play();


    }
    /// <summary>
    /// Keeps ButtonCooldown at 1 for 0.1 seconds so the held key cannot retrigger during that time.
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
