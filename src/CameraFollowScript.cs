/*
 * Follows a target with an orthographic camera and switches its zoom. Start picks the size from
 * the shared GameStatusScript.ShipOnRide and CamZoom values, and for 0.2 s the camera snaps to the
 * target before StablishCameraSpeed softens the horizontal follow. Update toggles between sizes 9
 * and 12 on q, guarded by WichCamSize. FixedUpdate applies the size, publishes it in the static
 * ActualCamSize and moves the camera inside the min/max box. While the static changeObjetive is 1,
 * horizontal smoothing uses 1 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

public class CameraFollowScript : MonoBehaviour
{
    public GameObject follow;
    public GameObject camFollow;
    public Vector2 minCamPos,maxCamPos;
    [SerializeField]public Camera cam;

    public float changeObjetivefloat;

    public float CamSize;
    /// <summary>
    /// Zoom state: 0 at size 9, 1 while switching to 12, 2 at 12, 3 while switching to 9.
    /// </summary>
    public float WichCamSize;
    
    public static float ActualCamSize;
    
    float CameraSpeed=100f;
    float smoothTime=0.0001f;
    float smoothTimeStage=0.0001f;
    public static float changeObjetive;

    Vector2 velocity;

    private Transform player;

    private void Awake(){

    }
    
    void Start ()
    {
        WichCamSize = 0;
        
        if (GameStatusScript.ShipOnRide == 0)
        {
             if (GameStatusScript.CamZoom == 0)
            {
            CamSize = 9;
            }   
            
            if (GameStatusScript.CamZoom == 1)
            {
            CamSize = 12;
            }
           
        }
        
        if (GameStatusScript.ShipOnRide == 1)
        {
            CamSize = 25;
        }
        
        CameraSpeed = 100;
       
        smoothTime = 0.0001f;
        smoothTimeStage = 0.0001f;
        // Until this runs, a smoothTime of 0.0001 makes SmoothDamp reach its target almost at
        // once, so the camera starts on the target instead of gliding to it.
        Invoke("StablishCameraSpeed",0.2f);
        
        // Lerp clamps its factor to 0..1, so a factor of 100, or 5 later on, sets the size
        // straight to CamSize.
        cam.orthographicSize=Mathf.Lerp (cam.orthographicSize, CamSize, CameraSpeed);
        
    }

    void Update ()
    {
        // A coroutine runs up to its first yield inside StartCoroutine, so WichCamSize is already
        // 1 when the second check runs, and one press cannot toggle back in the same frame.
        // Presses during the 0.2 s switch match neither branch.
        if (Input.GetKeyDown ("q") && WichCamSize == 0 && GameStatusScript.ShipOnRide == 0) 
        {
            CamSize = 12;
            StartCoroutine (ChangeCamSize12Void());
            
            GameStatusScript.CamZoom = 1;
        }
        
        if (Input.GetKeyDown ("q") && WichCamSize == 2 && GameStatusScript.ShipOnRide == 0) 
        {
            CamSize = 9;
            StartCoroutine (ChangeCamSize9Void());
            
            GameStatusScript.CamZoom = 0;
        }
    }

    void FixedUpdate ()
    {
        ActualCamSize = CamSize;
        
        cam.orthographicSize=Mathf.Lerp (cam.orthographicSize, CamSize, CameraSpeed);
        
        changeObjetivefloat = changeObjetive;
        
        if (changeObjetive == 1)
        {
            smoothTime = 1;
        }
        
        if (changeObjetive == 0)
        {
            smoothTime = smoothTimeStage;
        }
        
        camFollow = follow;
        
        // The camera aims 3 units right of the target and 1 unit below it. Only x is smoothed; y
        // follows at once, and both are then clamped to the min/max box.
        float posX = Mathf.SmoothDamp (transform.position.x,camFollow.transform.position.x + 3f,ref velocity.x ,smoothTime  );
        
        float posY = camFollow.transform.position.y - 1f;
        
        transform.position = new Vector3 (Mathf.Clamp(posX,minCamPos.x,maxCamPos.x) ,
                                         Mathf.Clamp(posY,minCamPos.y,maxCamPos.y),
                                         transform.position.z);
    }
    
    public void StablishCameraSpeed(){
          CameraSpeed=5f;
          smoothTime = 0.6f;
          smoothTimeStage = 0.6f;
          changeObjetive = 0;
    }
    
    public IEnumerator ChangeCamSize12Void(){
         WichCamSize =1;
         yield return new WaitForSeconds(0.2f);
         WichCamSize =2;
    }
    
    public IEnumerator ChangeCamSize9Void(){
         WichCamSize =3;
         yield return new WaitForSeconds(0.2f);
         WichCamSize =0;
    }
}
