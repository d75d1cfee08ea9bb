/*
 * Fades five sprite renderers out while the player stands in this trigger and fades them back in
 * after the player leaves. Trigger events set ShowText, and Update compares it with
 * HideSpriteCooldown to choose which fade coroutine to start. The coroutines then step that
 * cooldown through its states so the same fade is not started again. The keys t and l start the
 * hide and show fades directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SewerSpriteController : MonoBehaviour
{
    /// <summary>
    /// Set to 1 while the player is inside the trigger and to 0 when the player leaves.
    /// </summary>
    public float ShowText;
    public BoxCollider2D Colaider;
    /// <summary>
    /// Fade state: 0 means shown or idle, 1 means a hide is running, 2 means the player has just
    /// left, and 3 means a show is running.
    /// </summary>
    public float HideSpriteCooldown;
    public GameObject SpriteObject;
    public SpriteRenderer spriteRendererA;
    public SpriteRenderer spriteRendererB;
    public SpriteRenderer spriteRendererC;
    public SpriteRenderer spriteRendererD;
    public SpriteRenderer spriteRendererE;
    void Start()
    {
        SpriteObject.SetActive(true);
        ShowText=0F;
        HideSpriteCooldown=0F;
    }
    void Update()
    {
       // GetKey is true on every frame the key is held, so holding a key starts a new coroutine
       // each frame.
       if(Input.GetKey("t"))
       {
        StartCoroutine(HideSpriteVoid());
       }
       if(Input.GetKey("l"))
       {
        StartCoroutine(ShowSpriteVoid());
       }
       // Entering the trigger with the sprites shown starts the hide. The coroutine moves the
       // cooldown to 1 after 0.1 s, and that makes this test false.
       if(ShowText==1F && HideSpriteCooldown==0F)
       {
        StartCoroutine(HideSpriteVoid());
       }
       // Only the exit handler sets the value 2, so this test runs once per exit until the show
       // coroutine moves it to 3.
       if(ShowText==0F && HideSpriteCooldown==2F)
       {
        StartCoroutine(ShowSpriteVoid());
       }
      
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.CompareTag("Player"))
        {
            ShowText=1F;
        }
    }
     void OnTriggerExit2D(Collider2D col)
    {
        if(col.CompareTag("Player"))
        {
            ShowText=0F;
            HideSpriteCooldown=2F;
        }
    }

    /// <summary>
    /// After 0.1 s it marks hiding, then every 0.1 s sets all five sprites to black with alpha 200,
    /// 150, 50 and finally 0 out of 255, about half a second in total.
    /// </summary>
    IEnumerator HideSpriteVoid()
    {
        Color newColor = new Color(0F, 0F, 0F,200F/255F);
        Color newColorA = new Color(0F, 0F, 0F,150F/255F);
        Color newColorB = new Color(0F, 0F, 0F,50F/255F);
        Color newColorC = new Color(0F, 0F, 0F,0F);
        yield return new WaitForSeconds(0.1F);
        HideSpriteCooldown=1F;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColor;
        spriteRendererB.color = newColor;
        spriteRendererC.color = newColor;
        spriteRendererD.color = newColor;
        spriteRendererE.color = newColor;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorA;
        spriteRendererB.color = newColorA;
        spriteRendererC.color = newColorA;
        spriteRendererD.color = newColorA;
        spriteRendererE.color = newColorA;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorB;
        spriteRendererB.color = newColorB;
        spriteRendererC.color = newColorB;
        spriteRendererD.color = newColorB;
        spriteRendererE.color = newColorB;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorC;
        spriteRendererB.color = newColorC;
        spriteRendererC.color = newColorC;
        spriteRendererD.color = newColorC;
        spriteRendererE.color = newColorC;


    }

   /// <summary>
   /// Reverses the hide through alpha 0, 50, 150 and 200 out of 255 to fully opaque black. It
   /// returns the cooldown to 0 at the end, which allows a later hide.
   /// </summary>
   IEnumerator ShowSpriteVoid()
    {
        Color standardColor = new Color(0F, 0F, 0F, 1F);
        Color newColorG = new Color(0F, 0F, 0F,200F/255F);
        Color newColorF = new Color(0F, 0F, 0F,150F/255F);
        Color newColorE = new Color(0F, 0F, 0F,50F/255F);
        Color newColorD = new Color(0F, 0F, 0F,0F);
        yield return new WaitForSeconds(0.1F);
        HideSpriteCooldown=3F;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorD;
        spriteRendererB.color = newColorD;
        spriteRendererC.color = newColorD;
        spriteRendererD.color = newColorD;
        spriteRendererE.color = newColorD;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorE;
        spriteRendererB.color = newColorE;
        spriteRendererC.color = newColorE;
        spriteRendererD.color = newColorE;
        spriteRendererE.color = newColorE;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorF;
        spriteRendererB.color = newColorF;
        spriteRendererC.color = newColorF;
        spriteRendererD.color = newColorF;
        spriteRendererE.color = newColorF;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = newColorG;
        spriteRendererB.color = newColorG;
        spriteRendererC.color = newColorG;
        spriteRendererD.color = newColorG;
        spriteRendererE.color = newColorG;
        yield return new WaitForSeconds(0.1F);
        spriteRendererA.color = standardColor;
        spriteRendererB.color = standardColor;
        spriteRendererC.color = standardColor;
        spriteRendererD.color = standardColor;
        spriteRendererE.color = standardColor;
        HideSpriteCooldown=0F;

    }
}
