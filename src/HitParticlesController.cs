using UnityEngine;

public class HitParticlesController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes the whole effect object 0.5 s after it spawns, whatever its particles are still
        // doing.
        Destroy(gameObject, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
