/*
 * Drives a short-lived projectile. On start it plays its sound, finds the player, records which
 * side the player is on and schedules its own destruction after 1 s; each frame it steers toward
 * the player's x.
 */
using UnityEngine;

public class DestroyObjectController : MonoBehaviour
{
    public float speed = 15f;
    /// <summary>
    /// Static, so every instance shares one value, and the most recently started one sets it.
    /// </summary>
    public static bool faceLeft;
    private Transform player;

    public AudioSource audioSource;
    public AudioClip soundProjectil;

// Start is called before the first frame update
    void Start()
    {
    PlaySoundVoid();
    player = GameObject.FindGameObjectWithTag("Player").transform;
    LockSide();
    Destroy(gameObject, 1f);

    if (faceLeft == true){
        speed = 15;
    }

    if (faceLeft == false){
        speed = 15;
    }

    }
           
// Update is called once per frame
    void Update()
    {
       // The target y is always 1 below the current position, so the object keeps moving down for
       // its whole 1 s life.
       Vector2 objetivo = new Vector2(player.position.x,transform.position.y - 1);

       transform.position = Vector2.MoveTowards(transform.position, objetivo, speed * Time.deltaTime);               
    }

    public void PlaySoundVoid(){
    audioSource.clip = soundProjectil;
    audioSource.Play();
    }

    public void LockSide (){
        
        if (player.position.x >= transform.position.x)
        {      
            faceLeft = false;
            speed = 15;
        }
            
        if (player.position.x < transform.position.x)
        {     
            faceLeft = true;
            speed = -15;
        }
}
}
