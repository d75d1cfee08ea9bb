/*
 * Shows TutorialTexts only while an object tagged Player is inside this object's 2D trigger; the
 * text starts hidden.
 */
using UnityEngine;

public class TutorialColliderGController : MonoBehaviour
{
    public BoxCollider2D Colaider;
    public GameObject TutorialTexts;
    void Start()
    {
        TutorialTexts.SetActive(false);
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
    /// <summary>
    /// Hides on any Player-tagged exit, even if another Player-tagged collider is still inside.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            TutorialTexts.SetActive(false);
        }
    }
}
