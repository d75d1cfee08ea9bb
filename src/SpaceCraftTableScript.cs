/*
 * Shows an interaction prompt when the player is within rangeClose of this body. Holding c there
 * while GlidaSC.ToEvent is 0 opens the crafting panels.
 */
using UnityEngine;

public class SpaceCraftTableScript : MonoBehaviour
{
    public Rigidbody2D rb2D;
    private Transform player;
    public float playerPos;

    public float rangeClose = 5F;
    public GameObject CraftPanel;
    public static bool OnCraftTable;
    public AudioSource audioSource;
    public GameObject PlayerStatusPanel;
    public GameObject TextButton;
    public GameObject MenuCraftTable;
    public SpriteRenderer OnUse;
    void Start()
    {
        CraftPanel.SetActive(false);
        TextButton.SetActive(false);
        MenuCraftTable.SetActive(false);
        player=GameObject.FindGameObjectWithTag("Player").transform;
        OnUse.enabled = false;
    }

    void FixedUpdate()
    {
        playerPos = Vector2.Distance(player.position, rb2D.position);
        // Polls a held key in FixedUpdate; ActivePanel sets ToEvent to 1, so it runs at most once
        // until other code resets ToEvent.
        if(playerPos<rangeClose && Input.GetKey("c") && GlidaSC.ToEvent==0F)
        {
                ActivePanel();  
        }
        if(playerPos<rangeClose)
        {
            TextButton.SetActive(true);
        }
        if(playerPos>rangeClose)
        {
            TextButton.SetActive(false);
        }
        

    }
    void OnDrawGizmos()
        {
            Gizmos.color = Color.green;
            Gizmos.DrawWireSphere(transform.position, rangeClose);
        }

    /// <summary>
    /// Hides the status panel and clears GlidaSC's panel flags before showing the crafting panels,
    /// and it marks the table as in use through the static OnCraftTable.
    /// </summary>
    void ActivePanel()
    {
        PlayerStatusPanel.SetActive(false);
        GlidaSC.OnPanel=false;
        GlidaSC.ActivePanelCooldown=0F;
        CraftPanel.SetActive(true);
        MenuCraftTable.SetActive(true);
        GlidaSC.ToEvent=1F;
        OnCraftTable=true;
    }
}
