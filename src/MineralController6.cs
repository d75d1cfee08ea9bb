/*
 * Handles a one-time pickup that drops three copies of MineralPrefab, at spawnItemA, spawnItemB
 * and spawnItemC. Inside OnRange, and only while GameStatusScript.ItemCStageEPick is 0, Update
 * shows the prompt and reacts to the held "a" key. CheckObject then spawns, plays soundCollect and
 * sets the flag to 350, which ends the prompt for this and later loads. The static Collect is
 * reset in Awake and covers only the current load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineralController6 : MonoBehaviour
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
    public Transform spawnItemA;
    public Transform spawnItemB;
    public Transform spawnItemC;


    void Awake()
    {
        Collect = 0;

    }


    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;

        if (GameStatusScript.ItemCStageEPick == 0)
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

        // Distance is measured in x and y only. For example, offsets of (3, 0) give 3, which is
        // still in range under the <= test.
        playerPos = Vector2.Distance(player.position, transform.position);

        if (playerPos <= OnRange && GameStatusScript.ItemCStageEPick == 0)
        {
            ShowText();

            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemCStageEPick == 0)

            {
                CheckObject();
                StartCoroutine(ButtonCooldownVoid());

            }

        }

        if (playerPos > OnRange)
        {
            // Queued on each frame outside the range; the prompt goes off 0.2 seconds after the
            // player leaves.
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
        // The three Instantiate calls happen in one press, so the player gets three minerals at
        // once.
        Instantiate(MineralPrefab, spawnItemA.position, spawnItemA.rotation);
        Instantiate(MineralPrefab, spawnItemB.position, spawnItemB.rotation);
        Instantiate(MineralPrefab, spawnItemC.position, spawnItemC.rotation);
        Collect = 1;
        PlaySoundCollect();
        GameStatusScript.ItemCStageEPick = 350;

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
