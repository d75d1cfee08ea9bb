/*
 * Removes this object half a second after it appears, so it shows only briefly.
 */
using UnityEngine;

public class PlayerDamageCifraScript : MonoBehaviour
{
    void Start()
    {
      Destroy(gameObject,0.5F);

    }

    void Update()
    {
        
    }
}
