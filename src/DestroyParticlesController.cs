using UnityEngine;

/// <summary>
/// Removes the particle object 0.9 s after it spawns.
/// </summary>
public class DestroyParticlesController : MonoBehaviour
{
// Start is called before the first frame update
    void Start()
    {
        Destroy (gameObject, 0.9f);
    }

// Update is called once per frame
    void Update()
    {
        
    }
}
