/*
 * Sends a projectile to the point where the player was at spawn time: it plays its sound, fixes
 * the target once and moves there at speed units per second. It is destroyed on touching the
 * player, a fence or the ground, or after 2 s.
 */
using UnityEngine;

public class E00ProjectilController : MonoBehaviour
{
    public float speed = 15f;
    public BoxCollider2D Colaider;
    
    private Vector2 Objetive;
    private Transform player;

    public AudioSource audioSource;
    public AudioClip soundProjectil;

// Start is called before the first frame update
    void Start()
    {
        PlaySoundVoid();
        Destroy(gameObject,2);
        player = GameObject.FindGameObjectWithTag("Player").transform;
        // The target keeps the spawn height and is never updated. At speed 15, a player 6 units
        // away is reached after 0.4 s.
        Objetive = new Vector2 (player.position.x , transform.position.y);
        LockSide();
    }
           
// Update is called once per frame
    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position,Objetive,speed*Time.deltaTime);               
    }
    
    public void PlaySoundVoid(){
    audioSource.clip = soundProjectil;
    audioSource.Play();
    }
    
    public void LockSide (){
    }
    
    void OnTriggerEnter2D(Collider2D col)
    {
    if(col.CompareTag("Player"))
    
            Destroy(gameObject);
    
    if(col.CompareTag("Fence"))
    
            Destroy(gameObject);

    if(col.CompareTag("Ground"))
    
            Destroy(gameObject);
        
    }
}
