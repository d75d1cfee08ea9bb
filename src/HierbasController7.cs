/*
 * Runs a herb pickup tied to GameStatusScript.ItemBStageIntroPick, the same flag that
 * HierbasStageIntroController reads and sets. A pickup through either class ends the other's
 * prompt. Update shows the prompt in range while the flag is 0 and on "a" calls CheckObject.
 * CheckObject spawns one HierbasPrefab, plays the sound and sets the flag to 250.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController7 : MonoBehaviour
{
    public float playerPos;
    private Transform player;

    public float OnRange = 3f;
    public float ButtonCooldown;
    /// <summary>
    /// Shared by every instance of this class, and separate from HierbasStageIntroController's own
    /// static Collect.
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
        player = GameObject.FindGameObjectWithTag("Player").transform;
        // Repeats Awake's reset when the flag is 0. For other values, Collect keeps the 0 it got
        // in Awake.
        if (GameStatusScript.ItemBStageIntroPick == 0f)//si no tiene este objeto
        {
            Collect = 0;
        }
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {
        Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemBStageIntroPick == 0)
        {
            ShowText();
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemBStageIntroPick == 0)
            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());
            }
        }

        if (playerPos > OnRange)
        {
            // Example: the player steps from 2.8 to 3.1 with OnRange 3, and the prompt goes off
            // 0.2 s later.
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


        // Setting the flag also closes HierbasStageIntroController's prompt, because its checks
        // need this value to be 0.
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
