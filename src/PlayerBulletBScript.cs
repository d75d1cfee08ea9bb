/*
 * Moves a player shot sideways, with its direction fixed at spawn from GlidaSC.faceLeft, and
 * removes it on tagged hits or after six seconds.
 */
using UnityEngine;

public class PlayerBulletBScript : MonoBehaviour
{
    public float BulletSpeed = 35.00F;
    public BoxCollider2D Colaider;
    public AudioSource audioSource;
    public AudioClip sonido;
    public static bool faceLeft;
    
       // Start is called before the first frame update
    void Start() 
    {
        audioSource.clip = sonido;
        audioSource.Play();
        Colaider = GetComponent<BoxCollider2D>();
        Destroy(gameObject,6.0f);
        LockSide();
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime is the fixed step. A negative BulletSpeed makes
    /// MoveTowards push away from x = 2500, so the shot travels left.
    /// </summary>
    void FixedUpdate()
    {
        Vector2 Objetive = new Vector2(2500.00F,transform.position.y);
        transform.position = Vector2.MoveTowards(transform.position, Objetive, BulletSpeed * Time.deltaTime);
    }
    /// <summary>
    /// Reads the player's facing once, from Start, so a shot keeps its direction if the player
    /// turns later.
    /// </summary>
    void LockSide()
    {
        if(GlidaSC.faceLeft==true)
        {
            faceLeft=true;
            BulletSpeed=-35.00F;
        }
        if(GlidaSC.faceLeft==false)
        {
            faceLeft=false;
            BulletSpeed=35.00F;
        }

        
    }

    void OnTriggerEnter2D(Collider2D BulletCol)
    {
       if(BulletCol.tag == "Enemy")
       {
        Destroy(gameObject);
       }
       
       if(BulletCol.tag == "StageLimitR")
       {
        Destroy(gameObject,0.1f);
       }
       // With its collider off, the bullet triggers nothing more and is removed only by the
       // six-second timer.
       if(BulletCol.tag == "EnemyOutOfRange")
       {
        Colaider.enabled = false;
       }

       if(BulletCol.tag == "Fence")
       {
         Destroy(gameObject);
       }

       if(BulletCol.tag == "Boss")
       {
         Destroy(gameObject);
       }
       
       if(BulletCol.tag == "Ground")
       {
        Destroy(gameObject);
       }
       
    }

    }
