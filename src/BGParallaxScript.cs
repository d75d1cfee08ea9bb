/*
 * Moves a background sprite with the camera at a fraction of its horizontal motion, and shifts its
 * anchor by one sprite width when the camera passes it, so copies side by side can repeat without
 * end.
 */
using UnityEngine;

public class BGParallaxScript : MonoBehaviour
{
    private float lenght,startPos;
    public GameObject cam;
    public float parallaxEffect;
// Start is called before the first frame update
    void Start()
    {
        startPos=transform.position.x;
        lenght=GetComponent<SpriteRenderer>().bounds.size.x;      
        
    }

// Update is called once per frame
    void FixedUpdate()
    {
        // dist is the camera position in the background's own frame. Example: parallaxEffect 0.3,
        // camera x 20, startPos 0 and width 10 give offset 6 and dist 14; 14 > 10, so startPos
        // becomes 10 and the next step places the sprite at 16.
        float dist= cam.transform.position.x * (1-parallaxEffect);
        float offset= cam.transform.position.x * parallaxEffect;
        
        transform.position = new Vector3 (startPos+offset,transform.position.y,transform.position.z);
        
        if(dist>startPos+lenght)
        {
            startPos+=lenght;
        
        }else if(dist<startPos-lenght){
        
             startPos-=lenght;
            
        }
    }
}
