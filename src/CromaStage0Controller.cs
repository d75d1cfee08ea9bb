/*
 * Hides the Croma object while the player is inside this trigger and shows it again after the
 * player leaves. The trigger handlers only set ShowCroma, and Update applies it each frame.
 */
using UnityEngine;

public class CromaStage0Controller : MonoBehaviour
{
    public GameObject Croma;
    public float ShowCroma;
// Start is called before the first frame update
    void Start()
    {
        Croma.SetActive(true);
        ShowCroma = 0;
    }

// Update is called once per frame
    void Update()
    {
        if (ShowCroma == 0)
        {
            Croma.SetActive(true);
        }
        
        if (ShowCroma == 1)
        {
            Croma.SetActive(false);
        }
    }
    
    public void OnTriggerEnter2D(Collider2D col){
         if (col.CompareTag ("Player")){
             ShowCroma = 1;
             }
    }
    
    public void OnTriggerExit2D(Collider2D col){
         if (col.CompareTag ("Player")){
             ShowCroma = 0;
             }
    }
}
