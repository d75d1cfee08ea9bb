/*
 * Flies the player's ship with the arrow keys, holding v for a faster speed. When a planet trigger
 * is entered, it stores which planet that was, and pressing w while overlapping loads that
 * planet's stage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpaceShipOnRideController : MonoBehaviour
{
    public Rigidbody2D rb2D;
    public float speed = 9F;
    public static bool faceLeft;
    public float PlanetNear;
    public GameObject PressButton;
    /// <summary>
    /// The static value is set by the tags Planet = 1, PlanetA = 2, PlanetB = 3, PlanetC = 4 and
    /// PlanetD = 5, and it is kept after leaving the trigger.
    /// </summary>
    public static float PlanetType;
    public float PlanetTypefloat;
    void Start()
    {
        faceLeft=true;
        speed=9F;
        PlanetNear = 0F;
        PressButton.SetActive(false);
    }

    void FixedUpdate()
    {
        Move();
        SecondSpeedVoid();
        PlanetTypefloat=PlanetType;
        // Polls a held key inside FixedUpdate, so LoadSceneVoid may be called on several steps
        // before the scene changes.
        if(PlanetNear == 1F && Input.GetKey("w"))
        {
            LoadSceneVoid();
        }
        
    }
    /// <summary>
    /// Sets velocity directly each step, with no easing. An axis with no key pressed drops to 0,
    /// and left or right also flips the sprite through its x scale.
    /// </summary>
    public void Move()
    {
        if(Input.GetKey("up"))
        {
            rb2D.velocity = new Vector2(rb2D.velocity.x, speed);
        }else if(Input.GetKey("down"))
        {
            rb2D.velocity = new Vector2(rb2D.velocity.x, -speed);
        }else
        {
            rb2D.velocity = new Vector2(rb2D.velocity.x, 0F);
        }

        if(Input.GetKey("right"))
        {
            rb2D.velocity = new Vector2(speed, rb2D.velocity.y);
            faceLeft=false;
            transform.localScale = new Vector3(1F,1F,1F);
        }else if(Input.GetKey("left"))
        {
            rb2D.velocity = new Vector2(-speed, rb2D.velocity.y);
            faceLeft=true;
            transform.localScale = new Vector3(-1F,1F,1F);
        }else
        {
            rb2D.velocity = new Vector2(0F, rb2D.velocity.y);
        }
    }

    /// <summary>
    /// This runs after Move, so a change to speed takes effect on the next physics step.
    /// </summary>
    void SecondSpeedVoid()
    {
       if(Input.GetKey("v"))
        {
           speed = 20F;
        }
       if(!Input.GetKey("v"))
        {
           speed = 9F;
        } 
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.CompareTag("Planet"))
       {
            PlanetNear = 1F;
            PlanetType = 1F;
            PressButton.SetActive(true);
        }
        if(col.CompareTag("PlanetA"))
        {
            PlanetNear = 1F;
            PlanetType = 2F;
            PressButton.SetActive(true);
       }
       if(col.CompareTag("PlanetB"))
       {
            PlanetNear = 1F;
            PlanetType = 3F;
            PressButton.SetActive(true);
        }
       if(col.CompareTag("PlanetC"))
       {
            PlanetNear = 1F;
            PlanetType = 4F;
            PressButton.SetActive(true);
        }
       if(col.CompareTag("PlanetD"))
       {
            PlanetNear = 1F;
            PlanetType = 5F;
            PressButton.SetActive(true);
        }

    }

    void OnTriggerExit2D(Collider2D col)
    {
       // Leaving clears PlanetNear and the prompt but keeps PlanetType.
       if(col.CompareTag("Planet") || col.CompareTag("PlanetA") || col.CompareTag("PlanetB") || col.CompareTag("PlanetC") || col.CompareTag("PlanetD"))
       {
            PlanetNear = 0F;
            PressButton.SetActive(false);
        }
    }

    /// <summary>
    /// Scene letters run one ahead of tag letters. For example, the tag PlanetA stores 2, which
    /// loads StagePlanetB. A value of 0, the static default before any planet is entered, loads
    /// StageA.
    /// </summary>
    public void LoadSceneVoid()
    {
        if(PlanetType == 0F)
        {
            SceneManager.LoadScene("StageA");
        }
        if(PlanetType == 1F)
        {
            SceneManager.LoadScene("StagePlanetA");
        } 
        if(PlanetType == 2F)
        {
            SceneManager.LoadScene("StagePlanetB");
        }
        if(PlanetType == 3F)
        {
            SceneManager.LoadScene("StagePlanetC");
        }
        if(PlanetType == 4F)
        {
            SceneManager.LoadScene("StagePlanetD");
        }
        if(PlanetType == 5F)
        {
            SceneManager.LoadScene("StagePlanetE");
        }
    }
}
