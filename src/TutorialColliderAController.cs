/*
 * Shows TutorialTexts for 3.5 seconds after the scene starts, then only while an object tagged
 * Player is inside this trigger.
 */
using UnityEngine;

public class TutorialColliderAController : MonoBehaviour
{
    public BoxCollider2D Colaider;
    public GameObject TutorialTexts;
    void Start()
    {
        TutorialTexts.SetActive(true);
        // Invoke looks the method up by name. If the player is inside at 3.5 s, the text still
        // hides until the next enter.
        Invoke("DeactiveTexts", 3.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            TutorialTexts.SetActive(true);
        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            TutorialTexts.SetActive(false);
        }
    }

    void DeactiveTexts()
    {
        TutorialTexts.SetActive(false);
    }
}
