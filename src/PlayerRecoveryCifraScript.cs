/*
 * Destroys this object 0.5 seconds after it starts, making a brief display.
 */
using UnityEngine;

public class PlayerRecoveryCifraScript : MonoBehaviour
{
    void Start()
    {
      Destroy(gameObject,0.5F);

    }

    void Update()
    {
        
    }
}
