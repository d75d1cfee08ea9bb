using UnityEngine;

public class GroundDespawnBulletsController : MonoBehaviour
{
    public CompositeCollider2D Colaider;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        // Turns collisions between layers 10 and 16 back on for the whole project, since Physics2D
        // layer settings are global rather than per object.
        Physics2D.IgnoreLayerCollision(10, 16, false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Only fires if one of the two colliders is a trigger; anything not tagged "Bullet" passes
    /// through untouched.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Bullet"))
        {
            // Destroy takes effect at the end of the frame, so the bullet can still report
            // contacts this frame.
            Destroy(col.gameObject);
        }

    }
}
