/*
 * Turns this object into a one-time pickup point. Each frame it measures the player's distance,
 * shows the prompt inside OnRange, and on the held "a" key spawns MineralPrefab at spawnItem,
 * plays a sound and writes 350 into GameStatusScript.ItemEStageAPick. Awake zeroes Collect on
 * every load, so it is that global flag, not Collect, that keeps the pickup spent after a reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController : MonoBehaviour
{
    public float OnRange = 3f;
    public float playerPos;
    Transform player;

    public float ButtonCooldown;
    /// <summary>
    /// Static, so this value is shared by every instance of this class: 0 means not taken, 1 means
    /// taken during this load.
    /// </summary>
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

        // Vector2.Distance ignores z. For example, a player at (2, 2) and this object at (0, 0)
        // are about 2.83 apart, inside the default range of 3.
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemEStageAPick == 0)
        {
            ShowText();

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

        // On the pickup frame ShowText has already run, so this hides the prompt at once instead
        // of waiting for the range test to fail.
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
