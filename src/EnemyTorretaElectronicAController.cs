/*
 * Runs a turret enemy that drifts up and down, follows and faces the player, fires random attacks
 * and reacts to hits. Each Update measures the distance to the Player-tagged object and compares
 * it with the range fields to decide whether to chase and whether to attack. The Attacking and
 * CanMove flags gate that loop; each attack sets both and clears them later by coroutine or
 * delayed Invoke. OnTriggerEnter2D lowers HP by hit tag, calls CheckHP for defeat, and starts
 * knockback and flash coroutines, while PointA and PointB triggers flip the gravity that makes it
 * bob.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyTorretaElectronicAController : MonoBehaviour
{
    public BoxCollider2D Colaider;
    public Rigidbody2D rb2D;
    public Animator animator;
    public SpriteRenderer spriteRenderer;

    /// <summary>
    /// Start sets this to 15, so with damage steps of 3, 5 and 7 a turret falls to five Bullet
    /// hits, three BulletB hits or three MPAttack hits (15, 8, 1, then -6).
    /// </summary>
    public float actualHP;
    public float maxHP;
    public float speed;

    /// <summary>
    /// Defeat, knockback, attack and movement are each turret's own.
    /// </summary>
    public bool EnemyDefeat;

    /// <summary>
    /// True for the first 0.2 s after a hit; Bullet and BulletB hits are ignored while it is set.
    /// </summary>
    public bool EnemyKnockBack;
    /// <summary>
    /// True for 0.7 s after a hit, and chasing in Update is suspended for that whole time.
    /// </summary>
    public bool EnemyOnKnockBack;

    public int i;

    public GameObject EnDefPartic;
    public GameObject HitParticles;

    public GameObject ItemMetal;

    public GameObject ProjectilParticles;
    public GameObject ProjectilA;
    public GameObject ProjectilB;
    public GameObject ProjectilC;

    public Transform SpawnParticles;
    public Transform SpawnProjectilParticles;

    public Transform SpawnProjectilA;
    public Transform SpawnProjectilB;
    public Transform SpawnProjectilC;

    public Transform PointImpact;

    public Transform SpawnDrop;
    private Transform player;

    private Vector2 colPos;

    //detection radius
    public float rangeVision = 14f;
    /// <summary>
    /// Update compares playerPos against these: it chases below rangePersecution, attacks below
    /// rangeAttack, and does neither at or below rangeClose; in this class rangeShoot is only drawn
    /// as a gizmo.
    /// </summary>
    public float rangePersecution = 9f;
    public float rangeAttack = 6f;
    public float rangeShoot = 5f;
    public float rangeClose = 3f;

    /// <summary>
    /// Holds the distance from the turret to the player, refreshed each Update, not a position.
    /// </summary>
    public float playerPos;

    public AudioSource audioSource;
    public AudioClip soundDamage;
    public AudioClip soundEnemy;

    //Flip
    public static bool faceLeft;

    //random attack
    public int[] RandomAttack;

    /// <summary>
    /// While true, Update starts no new attack. AttackA clears it 1.5 s after it begins, AttackB 1
    /// s after, and AttackC 2 s after.
    /// </summary>
    public bool Attacking;
    public bool CanMove;

    //random drop items
    public float[] RandomDrop;
    /// <summary>
    /// EnemyDefeatVoid spawns ItemMetal only when this equals 1.
    /// </summary>
    public int RandomItem;


    private void Start()
    {
        // Expects a Player-tagged object to exist when the turret starts; FindGameObjectWithTag
        // returns null otherwise, and reading transform from it throws.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        speed = 3;
        actualHP = 15;
        EnemyDefeat = false;
        EnemyKnockBack = false;
        EnemyOnKnockBack = false;
        Attacking = false;
        CanMove = true;

        // A negative scale reverses the direction world gravity pulls this body, and at one
        // percent strength it drifts slowly until a PointA trigger flips it.
        rb2D.gravityScale = -0.01f;

    }

    private void Update()
    {
        Random.Range(0, RandomDrop.Length);
        playerPos = Vector2.Distance(player.position, transform.position);

        // Chasing needs the player between rangeClose and rangePersecution (3 and 9 units by
        // default), no active knockback, GlidaSC.ToEvent at 0 and CanMove set.
        if (playerPos < rangePersecution && playerPos > rangeClose && !EnemyOnKnockBack && GlidaSC.ToEvent == 0 && CanMove == true)
        {
            speed = 3f;
            // The target sits one unit left of the player. At speed 3 the body moves at most 3 *
            // deltaTime per frame, for example 0.05 units at 60 fps.
            Vector2 target = new Vector2(player.position.x - 1, player.position.y);
            Vector2 newPos = Vector2.MoveTowards(rb2D.position, target, speed * Time.deltaTime);
            rb2D.MovePosition(newPos);
        }

        if (playerPos < rangeClose) 
        {
            speed = 0;
        }

        if (playerPos > rangeVision) 
        {
            speed = 0;
        }

        // Scale x becomes +1 when the player is to the left and -1 when to the right; at equal x
        // neither branch runs and the last facing stays. faceLeft is static, so it holds whichever
        // turret updated last.
        if (player.position.x < transform.position.x)
        {
            faceLeft = true;
            transform.localScale = new Vector3(1, 1, 1);
        }

        if (player.position.x > transform.position.x)
        {
            faceLeft = false;
            transform.localScale = new Vector3(-1, 1, 1);
        }

        // Attacks start between rangeClose (3) and rangeAttack (6), once its Attacking flag
        // is clear.
        if (playerPos < rangeAttack && playerPos > rangeClose && Attacking == false)
        {
            AttackSelect();
        }
    }

    /// <summary>
    /// Picks an index below RandomAttack.Length, and only indices 0, 1 and 2 start an attack. A
    /// three-element array gives each a one-in-three chance; with a longer array, a higher pick
    /// starts nothing, leaves Attacking false, and Update picks again next frame.
    /// </summary>
    public void AttackSelect() 
    {
        int attack = Random.Range(0, RandomAttack.Length);

        if (attack == 0)
        {
            StartCoroutine(AttackA());
        }

        if (attack == 1)
        {
            AttackB();
            // Invoke finds these methods by their name strings, so renaming MoveCooldownVoid or
            // AttackCooldownVoid would stop the cooldowns from ever ending. Here the turret may
            // move again after 0.5 s and attack again after 1 s.
            Invoke("MoveCooldownVoid", 0.5f);
            Invoke("AttackCooldownVoid", 1);
        }

        if (attack == 2)
        {
            AttackC();
            Invoke("MoveCooldownVoid", 0.5f);
            Invoke("AttackCooldownVoid", 2);
        }
    }

    /// <summary>
    /// Fires five ProjectilA shots 0.2 s apart, restores movement 1 s after starting and clears
    /// Attacking at 1.5 s. StartCoroutine runs it up to its first yield at once, so Attacking is
    /// already true before Update can pick again.
    /// </summary>
    IEnumerator AttackA()
    {
        Attacking = true;
        CanMove = false;

        Instantiate(ProjectilA, SpawnProjectilA.position, SpawnProjectilA.rotation);

        yield return new WaitForSeconds(0.2f);

        Instantiate(ProjectilA, SpawnProjectilA.position, SpawnProjectilA.rotation);

        yield return new WaitForSeconds(0.2f);

        Instantiate(ProjectilA, SpawnProjectilA.position, SpawnProjectilA.rotation);

        yield return new WaitForSeconds(0.2f);

        Instantiate(ProjectilA, SpawnProjectilA.position, SpawnProjectilA.rotation);

        yield return new WaitForSeconds(0.2f);

        Instantiate(ProjectilA, SpawnProjectilA.position, SpawnProjectilA.rotation);

        yield return new WaitForSeconds(0.2f);

        CanMove = true;

        yield return new WaitForSeconds(0.5f);

        Attacking = false;
    }

    public void AttackB()
    {
        Attacking = true;
        CanMove = false;

        Instantiate(ProjectilB, SpawnProjectilB.position, SpawnProjectilB.rotation);
    }

    public void AttackC()
    {
        Attacking = true;
        CanMove = false;

        Instantiate(ProjectilC, SpawnProjectilC.position, SpawnProjectilC.rotation);
    }

    void AttackCooldownVoid()
    {
        Attacking = false;
    }

    void MoveCooldownVoid()
    {
        CanMove = true;
    }



    /// <summary>
    /// Bullet hits cost 3 HP, DownHPS (MPAttack) 7 and DownHPB (BulletB) 5; once defeated, each
    /// subtracts nothing.
    /// </summary>
    public void DownHP()
    {
        if (EnemyDefeat == false)
        {
            actualHP = actualHP - 3f;
        }
        else
        {
            actualHP = actualHP - 0f;
        }
    }

    public void DownHPS()
    {
        if (EnemyDefeat == false)
        {
            actualHP = actualHP - 7f;
        }
        else
        {
            actualHP = actualHP - 0f;
        }
    }

    public void DownHPB()
    {
        if (EnemyDefeat == false)
        {
            actualHP = actualHP - 5f;
        }
        else
        {
            actualHP = actualHP - 0f;
        }
    }
    /// <summary>
    /// Defeat sets the flag that stops further damage to this turret.
    /// </summary>
    public void CheckHP()
    {
        // The EnemyDefeat check makes defeat run only once, so a further hit during the 0.1 s
        // before destruction spawns no extra drop or particles.
        if (actualHP <= 0 && EnemyDefeat == false)
        {
            EnemyDefeat = true;
            EnemyDefeatVoid();
            Destroy(gameObject, 0.1f);
        }
    }

    public void SpawnDropVoid() 
    {
        Instantiate(ItemMetal, SpawnDrop.position, SpawnDrop.rotation);
    }

    public void EnemyDefeatVoid() 
    {
        //random drop items
        if (RandomItem == 1)
        {
            SpawnDropVoid();
        }

        //instantiate defeat particles
        Instantiate(EnDefPartic, SpawnParticles.position, SpawnParticles.rotation);
    }

    public void SpawnProjectilParticlesVoid() 
    {
        Instantiate(ProjectilParticles, SpawnProjectilParticles.position, SpawnProjectilParticles.rotation);
    }

    public void HitVoid() 
    {
        Instantiate(HitParticles, PointImpact.position, PointImpact.rotation);
    }

    /// <summary>
    /// The first 0.2 s block further bullet damage; the full 0.7 s block chasing.
    /// </summary>
    IEnumerator KnockBackVoid()
    {
        EnemyKnockBack = true;
        EnemyOnKnockBack = true;
        yield return new WaitForSeconds(0.2f);
        EnemyKnockBack = false;
        yield return new WaitForSeconds(0.5f);
        EnemyOnKnockBack = false;
    }

    IEnumerator ChangeColorIdle()
    {
        Color StandardColor = new Color(1f, 1f, 1f, 1f);
        // An alpha of 75/255, about 0.29, makes the sprite translucent for 0.2 s as hit feedback.
        Color NewColor = new Color(1f, 1f, 1f, 75/255f);
        spriteRenderer.color = NewColor;

        yield return new WaitForSeconds(0.2f);

        spriteRenderer.color = StandardColor;
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, rangeVision);
        Gizmos.DrawWireSphere(transform.position, rangePersecution);
        Gizmos.DrawWireSphere(transform.position, rangeAttack);
        Gizmos.DrawWireSphere(transform.position, rangeShoot);
        Gizmos.DrawWireSphere(transform.position, rangeClose);
    }

    /// <summary>
    /// Each tag branch is tested on its own. Bullet and BulletB respect the 0.2 s knockback window,
    /// while MPAttack damage applies even during it.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Bullet") && EnemyKnockBack == false)
        {
            colPos = col.transform.position;
            // HP is lowered before CheckHP, so a killing hit is detected in the same call.
            DownHP();
            CheckHP();
            Instantiate(HitParticles, col.transform.position, col.transform.rotation);
            DamageSoundVoid();
            StartCoroutine(KnockBackVoid());
            StartCoroutine(ChangeColorIdle());
        }

        if (col.CompareTag("BulletB") && EnemyKnockBack == false)
        {
            colPos = col.transform.position;
            DownHPB();
            CheckHP();
            Instantiate(HitParticles, col.transform.position, col.transform.rotation);
            DamageSoundVoid();
            StartCoroutine(KnockBackVoid());
            StartCoroutine(ChangeColorIdle());
        }

        if (col.CompareTag("PointA"))
        {
            // PointA restores normal gravity direction at one percent strength, and zeroing
            // vertical velocity makes the turn immediate. PointB does the reverse, so the turret
            // bobs between the two markers.
            rb2D.gravityScale = 0.01f;
            rb2D.velocity = new Vector2(rb2D.velocity.x, 0);
        }

        if (col.CompareTag("PointB"))
        {
            rb2D.gravityScale = -0.01f;
            rb2D.velocity = new Vector2(rb2D.velocity.x, 0);
        }

        if (col.CompareTag("MPAttack"))
        {
            DownHPS();
            CheckHP();
            Instantiate(HitParticles, col.transform.position, col.transform.rotation);
            DamageSoundVoid();
            StartCoroutine(KnockBackVoid());
            StartCoroutine(ChangeColorIdle());
        }
    }

    /// <summary>
    /// Swapping the clip and calling Play restarts this source, cutting off any sound it was
    /// already playing.
    /// </summary>
    public void DamageSoundVoid() 
    {
        audioSource.clip = soundDamage;
        audioSource.Play();
    }
}
