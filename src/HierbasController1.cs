/*
 * Runs a herb pickup that drops two copies of HierbasPrefab, at spawnItem and spawnItem2. Update
 * shows the prompt while the player is within OnRange and GameStatusScript.ItemAStageAPick is 0,
 * and takes the "a" key then. HierbasController3 reads and writes the same flag, so a pickup
 * through either class closes the other as well.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController1 : MonoBehaviour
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
    public Transform spawnItem2;
    void Awake()
    {
        Collect = 0;
    }

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        // Awake has already set Collect to 0, so this only repeats it. For any nonzero flag,
        // Collect still keeps Awake's 0.
        if (GameStatusScript.ItemAStageAPick == 0f)//si no tiene este objeto
        {
            Collect = 0;
        }
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {   Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        // Worked case: a player 2.5 units away with OnRange 3 passes this check, since 2.5 <= 3,
        // as long as the flag is still 0.
        if (playerPos <= OnRange && GameStatusScript.ItemAStageAPick == 0)
        {
            ShowText();
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemAStageAPick == 0)
            {
                CheckObject();
                // While "a" is held, GetKey stays true every frame. The cooldown blocks a repeat
                // for 0.1 s, and Collect and the flag block it after that.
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
        // The second drop needs spawnItem2 assigned as well as spawnItem.
        Instantiate(HierbasPrefab, spawnItem2.position, spawnItem2.rotation);
        Collect = 1;
        PlaySoundCollect();


        GameStatusScript.ItemAStageAPick = 250f;//si obtienes el objeto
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
