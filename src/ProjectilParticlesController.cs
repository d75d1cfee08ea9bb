using UnityEngine;

public class ProjectilParticlesController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Particle effect is removed a quarter second after it spawns.
        Destroy(gameObject,0.25F);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
