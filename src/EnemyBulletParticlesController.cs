/*
 * Removes the spawned particle object half a second after it appears.
 */
using UnityEngine;

public class EnemyBulletParticlesController : MonoBehaviour
{
    private void Start()
    {
        Destroy(gameObject, 0.5f);
    }

    private void Update()
    {
        
    }
}
