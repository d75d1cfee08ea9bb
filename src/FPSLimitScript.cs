using UnityEngine;

/// <summary>
/// Keeps the target at 60 frames per second; it is reassigned every frame.
/// </summary>
public class FPSLimitScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Application.targetFrameRate = 60;
    }
}
