/*
 * Controls a shooting ground enemy of the same kind as E00Script, with two differences: its drop
 * spawns only when the public RandomItem field is 1, and MPAttack hits cost 2 HP instead of 7.
 * Update drives chase, fire and facing from the player's distance. A trigger hit lowers HP and
 * starts knockback and a fade. CheckHP runs the defeat once, raising the shared
 * GameStatusScript.Enemy00 count that E00HGController reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class E00Script1 : MonoBehaviour
{
    public BoxCollider2D Colaider;
    public Rigidbody2D rb2D;
    public Animator animator;
    public SpriteRenderer spriteRenderer;

    public float actualHP;
    public float maxHP;
    public float speed;

    /// <summary>
    /// Each enemy has its own attack cooldown, defeat and knockback flags, and its Start resets them.
    /// </summary>
    public bool Attacking;
    /// <summary>
    /// Set only inside CheckHP. It stops the DownHP methods and CheckHP from acting a second time.
    /// </summary>
    public bool EnemyDefeat;
    /// <summary>
    /// Stays true 0.2 s after a Bullet or BulletB hit and blocks those two tags meanwhile.
    /// </summary>
    public bool EnemyKnockBack;
    /// <summary>
    /// Stays true 0.7 s after any hit and blocks the chase meanwhile.
    /// </summary>
    public bool EnemyOnKnockBack;
    public int i;
    
    public GameObject ProjectilPrefab;
    public GameObject EnDefPartic;
    public GameObject HitParticles;
    public GameObject ItemCuero;
    
    public Transform SpawnProjectil;
    public Transform SpawnParticles;
    public Transform PointImpact;
    public Transform SpawnDrop;
    
    private Transform player;
    
    private Vector2 colPos;

    /// <summary>
    /// World-unit distances from the enemy. The chase band runs from rangeClose to
    /// rangePersecution, and shots start within rangeAttack.
    /// </summary>
    public float rangeVision = 14;
    public float rangePersecution = 9f;
    public float rangeAttack = 7;
    public float rangeShoot = 5;
    public float rangeClose = 2;
    public float playerPos;

    public AudioSource audioSource;
    public AudioClip soundDamage;

    /// <summary>
    /// One static flag shared by all E00Script1 instances, so it reflects whichever enemy set it
    /// last.
    /// </summary>
    public static bool faceLeft;
    
    public int RandomItem;

    public float [] RandomDrop;
// Start is called before the first frame update
    void Start()
    {
        
        player = GameObject.FindGameObjectWithTag("Player").transform;
        speed = 3;
        actualHP = 10;
        EnemyOnKnockBack = false;
        EnemyKnockBack = false;
        EnemyDefeat = false;
        Attacking = false;
        
    }

// Update is called once per frame
    void Update()
    {
        
        UnityEngine.Random.Range(0, RandomDrop.Length);
        
        playerPos = Vector2.Distance (player.position, transform.position);

        // The chase stops during its knockback or while GlidaSC.ToEvent is nonzero. The enemy
        // keeps its height.
        if (playerPos < rangePersecution && playerPos > rangeClose && !EnemyOnKnockBack && GlidaSC.ToEvent == 0)
        {
            // MovePosition moves the body at most 2 * Time.deltaTime per frame, for example about
            // 0.033 units at 60 frames per second.
            speed = 2;
            Vector2 targetpos  = new Vector2 (player.position.x, transform.position.y);
            Vector2 newPos = Vector2.MoveTowards (rb2D.position, targetpos, speed * Time.deltaTime);
            rb2D.MovePosition (newPos);
        }
        
        if (playerPos < rangeClose)
        {
            speed = 0;
        }

        if (playerPos > rangeVision)
        {
            speed = 0;
        }
        
        // It fires and then starts the 3 s cooldown.
        if (playerPos <= rangeAttack && !Attacking && GlidaSC.ToEvent == 0)
        {
            // AttackVoid sets Attacking before its first yield, so the next frame already sees the
            // cooldown.
            SpawnProjectilVoid();
            StartCoroutine(AttackVoid());
        }
   
        // Equal x values leave the facing unchanged. Scale x 1 means facing left and -1 means
        // facing right.
        if (player.position.x < transform.position.x)
        {                
            faceLeft = true;
            transform.localScale = new Vector3 (1f,1f,1f);
        }
            
        if (player.position.x > transform.position.x)
        {     
            faceLeft = false;
            transform.localScale = new Vector3 (-1f,1f,1f);
        } 
    }
    
    public void SpawnProjectilVoid()
    {
        Instantiate (ProjectilPrefab, SpawnProjectil.position, SpawnProjectil.rotation);
    }
    
    /// <summary>
    /// The same shot and cooldown as in Update, for callers outside it. It does nothing while
    /// Attacking is true.
    /// </summary>
    public void Attack()
    {
        if (Attacking == false)
        {
         StartCoroutine(AttackVoid());
         SpawnProjectilVoid();
        }
    }
    
    public void DownHP(){
        
        if (EnemyDefeat == false)        
        {            
            actualHP -= 2;   
        }else
        {            
            actualHP -=0;
        }
    }
    
    public void DownHPS(){
        
        if (EnemyDefeat == false)        
        {            
            actualHP -= 7;   
        }else
        {            
            actualHP -= 0;
        }
    }
    
    public void DownHPB(){
        
        if (EnemyDefeat == false)        
        {            
            actualHP -= 5;   
        }else
        {            
            actualHP -= 0;
        }
    }

    public void CheckHP(){

        // From 10 HP, a kill takes five Bullet hits or five MPAttack hits (2 each), or two BulletB
        // hits (10, 5, 0).
        if (actualHP <= 0 && EnemyDefeat == false)
        {
            EnemyDefeat = true;
            EnemyDefeatVoid();
            Destroy(gameObject,0.1f);
        }
    }
    
    public void SpawnDropVoid(){
       Instantiate (ItemCuero,SpawnDrop.position , SpawnDrop.rotation);
    }

     public void EnemyDefeatVoid ()
   {
        // With any RandomItem value other than 1, the enemy is defeated without a drop, but it
        // still gives particles and the count.
        if (RandomItem == 1)
        {
        SpawnDropVoid();
        }

        Instantiate (EnDefPartic, SpawnParticles.position, SpawnParticles.rotation);
        GameStatusScript.Enemy00 ++;
    }

    public void HitVoid()
    {
        Instantiate (HitParticles, PointImpact.position, PointImpact.rotation);
    }

    IEnumerator AttackVoid(){
        Attacking = true;
        yield return new WaitForSeconds(3f);
         Attacking = false;
    }
    
    IEnumerator KnockBackVoid(){
       
       EnemyKnockBack = true;
       EnemyOnKnockBack = true;
        yield return new WaitForSeconds(0.2f);
         EnemyKnockBack = false;
        yield return new WaitForSeconds(0.5f);
         EnemyOnKnockBack = false;
    }
    
    IEnumerator ChangeColorIdle() {
    
    Color StandardColor = new Color(1f,1f,1f,1f);
    // Alpha 75/255, roughly 0.29, for the 0.2 s flash.
    Color ColorTransp = new Color (1f,1f,1f,75/255f);
        
   spriteRenderer.color = ColorTransp;
   yield return new WaitForSeconds (0.2f);
   spriteRenderer.color = StandardColor;
        
    }

    void OnDrawGizmos(){

    Gizmos.color = Color.yellow;

    Gizmos.DrawWireSphere (transform.position, rangeVision);  
    Gizmos.DrawWireSphere (transform.position, rangePersecution);
    Gizmos.DrawWireSphere (transform.position, rangeAttack);
    Gizmos.DrawWireSphere (transform.position, rangeShoot);
    Gizmos.DrawWireSphere (transform.position, rangeClose);
    }
    
    void OnTriggerEnter2D(Collider2D col)
    {
    // Damage and CheckHP run before the knockback starts, so the gate only affects later hits.
    if(col.CompareTag("Bullet")  && !EnemyKnockBack)
    {
        colPos = col.transform.position; 
        
        DownHP();
        CheckHP();
                  
       Instantiate (HitParticles, col.transform.position, col.transform.rotation);
       DamageSoundVoid();
        
        
       StartCoroutine(KnockBackVoid());
       StartCoroutine(ChangeColorIdle());
    }
    
    if(col.CompareTag("BulletB")  && !EnemyKnockBack)
    {
        colPos = col.transform.position; 
        
        DownHPB();
        CheckHP();
                  
       Instantiate (HitParticles, col.transform.position, col.transform.rotation);
       
       DamageSoundVoid();
       StartCoroutine(KnockBackVoid());
       StartCoroutine(ChangeColorIdle());
    }

    // Not gated by EnemyKnockBack. Each such hit adds its own knockback and fade coroutines, whose
    // timers clear the flags separately.
    if (col.CompareTag ("MPAttack"))
    {
         DownHP();
         CheckHP();         
         Instantiate (HitParticles, col.transform.position, col.transform.rotation);
         
         DamageSoundVoid();
         StartCoroutine(KnockBackVoid());
         StartCoroutine(ChangeColorIdle());  
    }
   
    }
    
    public void DamageSoundVoid()
    {
        audioSource.clip = soundDamage;
        audioSource.Play();
    }
}
