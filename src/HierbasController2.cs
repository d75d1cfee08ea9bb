/*
 * Runs a one-drop herb pickup keyed to GameStatusScript.ItemCStageAPick. Update shows the prompt
 * in range while the flag is 0, hides it 0.2 s after the player leaves, and on "a" calls
 * CheckObject. The order inside CheckObject is spawn, then mark Collect, then play the sound, then
 * set the flag to 250. Because the flag becomes nonzero, the pickup cannot run twice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HierbasController2 : MonoBehaviour
{
    public float playerPos;
    private Transform player;

    public float OnRange = 3f;
    public float ButtonCooldown;
    /// <summary>
    /// Static, so it is shared by all instances of this class. Collectfloat copies it every frame
    /// into an instance field.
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
        if (GameStatusScript.ItemCStageAPick == 0f)//si no tiene este objeto
        {
            Collect = 0;
        }
        ButtonCooldown = 0;
        PressButton.SetActive(false);
    }

    void Update()
    {   Collectfloat = Collect;
        playerPos = Vector2.Distance(player.position, transform.position);

        // The range test uses Vector2.Distance, so only x and y count and any depth difference is
        // ignored.
        if (playerPos <= OnRange && GameStatusScript.ItemCStageAPick == 0)
        {
            ShowText();
            if (Input.GetKey("a") && ButtonCooldown == 0 && Collect == 0 && GameStatusScript.ItemCStageAPick == 0)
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


        GameStatusScript.ItemCStageAPick = 250f;//si obtienes el objeto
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
    /// <summary>
    /// Editor only: draws the OnRange circle in green so the trigger radius can be seen while the
    /// player is placed.
    /// </summary>
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }

}
