/*
 * Turns CromaCam on or off from the static Croma value set elsewhere, and scales it to the camera
 * size that CameraFollowScript publishes.
 */
using UnityEngine;

public class CromaController : MonoBehaviour
{
    public static float Croma;
    public float Cromafloat;
    public GameObject CromaCam;
// Start is called before the first frame update
    void Start()
    {
        
    }

// Update is called once per frame
    void Update()
    {
        Cromafloat = Croma;
        
        
        if (Croma == 1)
        {
            CromaCam.SetActive(true);
        }
        
        if (Croma == 0)
        {
            CromaCam.SetActive(false);
        }
        
        
        
        // CameraFollowScript assigns CamSize the whole literals 9, 12 or 25, so exact comparison
        // matches. At 25 the scale stays unchanged.
        if (CameraFollowScript.ActualCamSize == 9)
        {
            CromaCam.transform.localScale = new Vector3 (2.5f, 2.5f, 1);
        }
        
        if (CameraFollowScript.ActualCamSize == 12)
        {
            CromaCam.transform.localScale = new Vector3 (3.2f, 3.2f, 1);
        }
    }

}
