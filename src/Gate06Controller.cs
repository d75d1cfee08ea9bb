/*
 * Sends the player to the StageBoss6Fight scene when they hold W near this object. Update shows a
 * prompt inside OnRange and starts ChangeSceneVoid. That coroutine uses the static GlidaSC.ToEvent
 * as a busy flag, pulses TransitionController.ExitPanel, and sets the GameStatusScript spawn
 * values before the load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Gate06Controller : MonoBehaviour
{
    private Transform player;
    public float playerPos;
    public float GateOpen;
    public float OnRange = 6;
    public GameObject ButtonText;
    public AudioSource audioSource;
    public AudioClip soundOpen;
    public AudioClip soundClose;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged Player in the scene when Start runs.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        ButtonText.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        playerPos = Vector2.Distance(player.position, transform.position);
        if (playerPos < OnRange)
        {
            ButtonText.SetActive(true);
            // The coroutine sets ToEvent to 1 at once, so a held W starts it only once.
            if (Input.GetKey("w") && GlidaSC.ToEvent == 0)
            {
                StartCoroutine(ChangeSceneVoid());
            }
        }
        // At a distance of exactly OnRange neither branch runs, so the prompt keeps its last
        // state.
        if (playerPos > OnRange)
        {
            ButtonText.SetActive(false);
        }
    }

    public void SoundOpenVoid()
    {
        audioSource.clip = soundOpen;
        audioSource.Play();
    }

    public void SoundCloseVoid()
    {
        audioSource.clip = soundClose;
        audioSource.Play();
    }

    public void LoadSceneVoid()
    {
       SceneManager.LoadScene("StageBoss6Fight");
    }

    //Animacion de entrada/salida
    IEnumerator ChangeSceneVoid()
    {
        GlidaSC.ToEvent = 1;
        TransitionController.ExitPanel = 1;
        // ExitPanel stays raised for only 0.1 s, so TransitionController sees it as a one-time
        // signal.
        yield return new WaitForSeconds(0.1f);
        TransitionController.ExitPanel = 0;
        // Leaves 1.5 s for the transition before the scene changes, and ToEvent goes back to 0
        // before the load.
        yield return new WaitForSeconds(1.5f);
        GlidaSC.ToEvent = 0;
        // Spawn point and facing are kept in statics, so they remain set after the scene load.
        GameStatusScript.PlayerSpawn = 2;
        GameStatusScript.SpriteDirection = 1;
        SoundOpenVoid();
        LoadSceneVoid();
    }
    //Rango
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, OnRange);
    }
}
