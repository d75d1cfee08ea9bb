/*
 * Runs a one-time pickup at this object: within OnRange it shows PressButton, and on the held "a"
 * key it spawns one MineralPrefab at spawnItem, plays soundCollect and sets
 * GameStatusScript.ItemAStageEPick to 250. The flag must be 0 for the prompt or the pickup to
 * happen, so writing 250 ends both for this and later loads until the menu resets it. Collect is
 * static, reset to 0 in Awake, and blocks a second pickup within this load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController4 : MonoBehaviour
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

        if (GameStatusScript.ItemAStageEPick == 0)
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

        // Example: the player at (0, 3) and this object at (0, 0) are exactly 3 apart; since the
        // test uses <=, that still counts as in range.
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemAStageEPick == 0)
        {
            ShowText();

            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemAStageEPick == 0)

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
            // The in-range branch has just run ShowText this frame, so this line is what turns the
            // prompt off right after a pickup.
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
        GameStatusScript.ItemAStageEPick = 250;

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
