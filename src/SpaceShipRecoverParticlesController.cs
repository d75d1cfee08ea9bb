/*
 * Drives a short-lived sprite that drifts upward while it fades out. ChangeColorVoid holds full
 * opacity for 0.5 s, then lowers alpha in 0.1 s steps. Destroy removes the object after 1.2 s.
 * Only the colour's alpha changes; the RGB channels stay white.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpaceShipRecoverParticlesController : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;

    void Start()
    {
        // The fade's last step comes after 0.5 + 7 × 0.1 = 1.2 s, which is the same delay used
        // here for removal.
        Destroy(gameObject, 1.2f);
        StartCoroutine(ChangeColorVoid());

    }

    void Update()
    {
        // Moves up a fixed 0.01 units per rendered frame, so at 60 fps the sprite climbs about
        // 0.72 units in its 1.2 s life. Building a Vector2 drops z, which becomes 0 when it is
        // assigned back.
        transform.position = new Vector2(transform.position.x, transform.position.y + 0.01f);
    }

    public IEnumerator ChangeColorVoidOriginal()
    {
        spriteRenderer.color = new Vector4(1, 1, 1, 1);
        yield return new WaitForSeconds(0.5f);
        spriteRenderer.color = new Vector4(1, 1, 1, 200/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 150/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 80/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 0);
    }
    public IEnumerator ChangeColorVoid()
    {
        // Alpha runs 255, 230, 200, 180, 120, 80, 50, 20 and then 0 out of 255, with 0.1 s between
        // steps after the first hold.
        spriteRenderer.color = new Vector4(1, 1, 1, 1);
        yield return new WaitForSeconds(0.5f);
        spriteRenderer.color = new Vector4(1, 1, 1, 230/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 200/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 180/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 120/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 80/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 50/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 20/255f);
        yield return new WaitForSeconds(0.1f);
        spriteRenderer.color = new Vector4(1, 1, 1, 0);
    }
}
