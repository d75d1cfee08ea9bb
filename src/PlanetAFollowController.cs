/*
 * Slides this object sideways toward the player's x position at speed units per second, keeping
 * its own height unchanged.
 */
using UnityEngine;

public class PlanetAFollowController : MonoBehaviour
{
    public float speed = 100f;
    public Transform player;
    Vector2 Objetive;
    
    void Start()
    {
    
    }

    void Update()
    {
        Objetive = new Vector2(player.position.x,transform.position.y);
        transform.position = Vector2.MoveTowards(transform.position, Objetive, speed * Time.deltaTime);
    }
    
    
}
