/*
 * Moves an enemy projectile toward the spot where the player stood when it spawned, and leaves a
 * trail of particle objects behind it. Start fixes that spot once through LockObjetive and
 * schedules the bullet's destruction after 3 seconds. FixedUpdate then steps it toward the spot,
 * and the CanSpawn flag throttles how often trail particles appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyBulletController : MonoBehaviour
{
    private Transform player;
    private Vector2 Objetive;
    public float speed = 15f;

    public GameObject EBulletParticles;
    public Transform SpawnParticles;

    public float CanSpawn;

    private void Start()
    {
        CanSpawn = 0;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        LockObjetive();
        Destroy(gameObject, 3);
    }

    private void Update()
    {
        
    }

    private void FixedUpdate()
    {
        
        // In FixedUpdate, Time.deltaTime returns the fixed timestep, so at speed 15 and a 0.02 s
        // step the bullet advances 0.3 units per tick. It stops once it reaches Objetive and waits
        // there until its 3 s destruction.
        transform.position = Vector2.MoveTowards(transform.position, Objetive, speed * Time.deltaTime);

        if(CanSpawn == 0)
        {
            SpawnParticlesVoid();
            // The coroutine sets CanSpawn to 1 before its first yield, so the next ticks skip
            // spawning until 0.1 s have passed.
            StartCoroutine(CanSpawnCooldown());            
        }

        
    }

    public void LockObjetive() 
    {
        Objetive = new Vector2(player.position.x, player.position.y);       
    }

    public void SpawnParticlesVoid() 
    {
        Instantiate(EBulletParticles, SpawnParticles.position, SpawnParticles.rotation);
    }

    IEnumerator CanSpawnCooldown()
    {
        CanSpawn = 1;   
        yield return new WaitForSeconds(0.1f);
        CanSpawn = 0;
    }

}
