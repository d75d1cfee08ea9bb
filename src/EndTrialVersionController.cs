/*
 * Shows the TrialText object while the player is inside this object's trigger, and hides it at
 * start and when the player leaves.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class EndTrialVersionController : MonoBehaviour
{
    public BoxCollider2D Colaider;
    public GameObject TrialText;
    // Start is called before the first frame update
    void Start()
    {
        TrialText.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }
    
     public void ShowTrialText()
      {
        TrialText.SetActive(true);
      }
      
    public void HideTrialText()
      {
        TrialText.SetActive(false);
      }
    
    /// <summary>
    /// Only colliders tagged Player count. Any other object entering or leaving has no effect.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
    if (col.CompareTag ("Player"))
    {
        ShowTrialText();
        
    }   
    }
        
    void OnTriggerExit2D(Collider2D col)
    {
    if (col.CompareTag ("Player"))
        {
        HideTrialText();
        
       }
    }

}
