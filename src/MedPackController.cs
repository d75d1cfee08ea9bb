using UnityEngine;

public class MedPackController : MonoBehaviour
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
    /// Any collider tagged Player adds one med pack to GlidaSC.MedPack. The 0.1 s delay on Destroy
    /// keeps the object alive for a moment after pickup.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.CompareTag("Player"))
        {

            GlidaSC.MedPack++;
            PlaySoundVoid();

            Destroy(this.gameObject, 0.1f);

        }
    }
    /// <summary>
    /// Reuses the shared AudioSource by swapping its clip, so any clip already playing on it stops.
    /// </summary>
    public void PlaySoundVoid()
    {

        audioSource.clip = soundCollect;

        audioSource.Play();

    }

}
