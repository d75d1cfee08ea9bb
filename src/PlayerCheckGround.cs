/*
 * Keeps one static ground flag for the whole game, set by trigger contacts with objects tagged
 * Ground.
 */
using UnityEngine;

public class PlayerCheckGround : MonoBehaviour
{
    public static bool isGrounded;
    public BoxCollider2D Colaider;


// Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
           
    }

    /// <summary>
    /// Entering any non-Ground trigger clears the flag, even while ground contact continues.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D col)
    {
        if(col.CompareTag("Ground"))
        {
            isGrounded = true;
        }else{
            isGrounded = false;
        }
       }

    public void OnTriggerExit2D(Collider2D col)
    {
        if(col.CompareTag("Ground"))
        {
            isGrounded = false;
        }
       }

    /// <summary>
    /// Stay events re-set the flag for as long as the ground overlap lasts, restoring it after such
    /// a clear.
    /// </summary>
    public void OnTriggerStay2D(Collider2D col)
    {
        if(col.CompareTag("Ground"))
        {
            isGrounded = true;
        }
       }
}
