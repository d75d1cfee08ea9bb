/*
 * Controls a collectible that falls at a fixed speed until it touches a Ground-tagged trigger,
 * then stays still and upright. When a Player-tagged collider touches it, Pick raises the counters
 * in GlidaSC and GameTextScript, the collect sound plays, and the object is destroyed 0.05 s
 * later.
 */
using UnityEngine;

public class ItemCraftCañamoScript : MonoBehaviour
{
    public BoxCollider2D Colaider;
    public Rigidbody2D rb2D;
    /// <summary>
    /// 0 until the item is collected. It is set to 1 so that contacts during the 0.05 s before
    /// Destroy do not count the item again.
    /// </summary>
    public float Picked;
    public float CeroSpeed;
    public float DownSpeed;
    public bool OnGround;

    public AudioSource audioSource;
    public AudioClip soundCollect;

    // Start is called before the first frame update
    void Start()
    {
        Picked = 0;
        CeroSpeed = 0;
        DownSpeed = 3;
        OnGround = false;
    }

    // Update is called once per frame
    void Update()
    {
        // While on ground, the body is held still, upright and without gravity on every frame.
        if (OnGround == true)
        {
            rb2D.velocity = new Vector2(CeroSpeed, CeroSpeed);
            transform.rotation = Quaternion.identity;
            rb2D.gravityScale = 0;
        }

        // Velocity is overwritten every frame, so the item falls at a steady 3 units per second
        // rather than speeding up under gravity.
        if (OnGround == false)
        {
            rb2D.velocity = new Vector2(CeroSpeed, -DownSpeed);
            rb2D.gravityScale = 1;
        }
        
    }

    public void PlaySoundVoid()
    {
        audioSource.clip = soundCollect;
        audioSource.Play();
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if(col.CompareTag("Player") && Picked == 0)
        {
            Pick();
            PlaySoundVoid();
            Picked = 1;
            Destroy(gameObject, 0.05f);
        }

        if(col.CompareTag("Ground"))
        {
            OnGround = true;
        }
    }
     /// <summary>
     /// Keeps OnGround true while the item overlaps several ground colliders, because leaving any
     /// one of them sets it false in OnTriggerExit2D.
     /// </summary>
     public void OnTriggerStay2D(Collider2D col)
    {
        if(col.CompareTag("Ground"))
        {
            OnGround = true;
        }
    }

    public void OnTriggerExit2D(Collider2D col)
    {
        if(col.CompareTag("Ground"))
        {
            OnGround = false;
        }
    }

    /// <summary>
    /// Subclasses may override this to change what a pickup adds to the counters.
    /// </summary>
    protected virtual void Pick()
    {
        GlidaSC.Cañamo ++;
        GlidaSC.Picked ++;
        GameTextScript.Cañamo ++;
    }
}
