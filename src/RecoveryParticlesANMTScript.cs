/*
 * Removes this object one second after it starts, ending its brief display.
 */
using UnityEngine;

public class RecoveryParticlesANMTScript : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject,1F);
    }

    void Update()
    {
        
    }
}
