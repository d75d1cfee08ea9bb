/*
 * Plays the MelodyStage clip on the assigned AudioSource, looping, from Start; it does nothing per
 * frame.
 */
using UnityEngine;

public class MusicStageController : MonoBehaviour
{
    public AudioSource audioSource;

    public AudioClip MelodyStage;

    void Start()
    {
      
        audioSource.clip = MelodyStage;
        audioSource.loop = true;


        audioSource.Play();

    }

    // Update is called once per frame
    void Update()
    {

    }

}
