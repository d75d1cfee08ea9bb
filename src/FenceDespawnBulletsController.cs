/*
 * Deletes objects tagged Bullet that enter its trigger; at start it re-enables collisions between
 * layer 11 and layers 9 and 16.
 */
using UnityEngine;

public class FenceDespawnBulletsController : MonoBehaviour
{
    public CompositeCollider2D Colaider;

    private void Start()
    {
        // These settings are global for the physics world, not limited to this fence.
        Physics2D.IgnoreLayerCollision(11, 9, false);
        Physics2D.IgnoreLayerCollision(11, 16, false);
    }

    private void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Bullet")) 
        {
            Destroy(col.gameObject);
        }
    }
}
