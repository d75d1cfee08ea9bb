using UnityEngine;

/// <summary>
/// This component does nothing each frame.
/// </summary>
public class CromaCamController : MonoBehaviour
{
// Start is called before the first frame update
    void Start()
    {
        
    }

// Update is called once per frame
    void Update()
    {
        
    }

}
