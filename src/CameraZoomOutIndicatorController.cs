/*
 * Shows which zoom level the shared GameStatusScript.CamZoom holds by keeping one of two images
 * active, checked again every frame, and shows a hint text for the first 10 seconds.
 */
using UnityEngine;

public class CameraZoomOutIndicatorController : MonoBehaviour
{
    public static float CamZoom;
    public float CamZoomfloat;
    public GameObject ZoomOutImage;
    public GameObject ZoomInImage;
    public GameObject ButtonText;
// Start is called before the first frame update
    void Start()
    {   
        CamZoom = GameStatusScript.CamZoom;
        
        if (GameStatusScript.CamZoom == 0)
        {
            ZoomOutImage.SetActive(false);
            ZoomInImage.SetActive(true);
        }
        
        if (GameStatusScript.CamZoom == 1)
        {
         ZoomOutImage.SetActive(true);
        ZoomInImage.SetActive(false);
        }
         Invoke("DeactiveButtonText",10f);
        ButtonText.SetActive(true);
    }

// Update is called once per frame
    void Update()
    {
        CamZoom = GameStatusScript.CamZoom;
        CamZoomfloat = CamZoom;
        
        // CamZoom 0, which CameraFollowScript pairs with size 9, shows the zoom-in image, and 1
        // (size 12) shows the zoom-out image. Any other value leaves both images as they were.
        if (CamZoom == 0)
        {
            ZoomOutImage.SetActive(false);
            ZoomInImage.SetActive(true);
        }
        
        if (CamZoom == 1)
        {
         ZoomOutImage.SetActive(true);
        ZoomInImage.SetActive(false);
        }
    
    
    }
    
    public void DeactiveButtonText()
    {
         ButtonText.SetActive(false);
    }
}
