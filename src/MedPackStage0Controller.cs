using UnityEngine;

public class MedPackStage0Controller : MonoBehaviour
{
    public BoxCollider2D Colaider;

    public AudioSource audioSource;
    public AudioClip soundCollect;

    // Start is called before the first frame update
    void Start()
    {





    }

    // Update is called once per frame
    void Update()
    {
    }



    /// <summary>
    /// Adds one to GlidaSC.MedPack for each contact with a Player-tagged collider. Destroy is
    /// scheduled before the sound starts but only takes effect after 0.1 s.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.CompareTag("Player"))
        {

            GlidaSC.MedPack++;
            Destroy(this.gameObject, 0.1f);
            PlaySoundVoid();

        }
    }
    /// <summary>
    /// Swaps the clip on the assigned AudioSource, so whatever that source was playing is cut off.
    /// </summary>
    public void PlaySoundVoid()
    {

        audioSource.clip = soundCollect;

        audioSource.Play();

    }



}
