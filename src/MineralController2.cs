/*
 * Gives this object a single-use pickup: within OnRange it shows PressButton, and on the held "a"
 * key it spawns MineralPrefab at spawnItem, plays soundCollect and sets
 * GameStatusScript.ItemDStageAPick to 250. Update checks that the flag is 0 before showing the
 * prompt or accepting the key, so any nonzero value, here 250, marks the pickup as spent for later
 * loads too. The static Collect, reset in Awake, guards the current load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController2 : MonoBehaviour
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

        if (GameStatusScript.ItemDStageAPick == 0)
        {
            Collect = 0;
        }

        ButtonCooldown = 0;
        PressButton.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        // Copies the static Collect into a public instance field each frame; Unity's Inspector
        // shows public instance fields but not static ones.
        Collectfloat = Collect;

        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemDStageAPick == 0)
        {
            ShowText();

            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemDStageAPick == 0)

            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());

            }

        }

        if (playerPos > OnRange)
        {
            // Invoke runs HideText 0.2 seconds later; a call is queued on every frame spent
            // outside the range.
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
        Instantiate(MineralPrefab, spawnItem.position, spawnItem.rotation);
        Collect = 1;
        PlaySoundCollect();
        GameStatusScript.ItemDStageAPick = 250;

    }




    public void PlaySoundCollect()
    {

        audioSource.clip = soundCollect;

        audioSource.Play();


    }
    /// <summary>
    /// Sets ButtonCooldown to 1 for 0.1 seconds, during which the key test in Update cannot pass.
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
