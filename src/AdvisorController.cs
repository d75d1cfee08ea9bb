/*
 * Runs a timed screen that leaves by itself: Start launches a coroutine that waits 3 s, sets the
 * shared TransitionController.ExitPanel flag to 1, clears it after 0.1 s, and loads the MainMenu
 * scene 1.5 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

public class AdvisorController : MonoBehaviour
{
// Start is called before the first frame update
    void Start()
    {
        StartCoroutine( NextSceneVoid());
    }

// Update is called once per frame
    void Update()
    {
        
    }

    public void LoadSceneVoid(){
        SceneManager.LoadScene("MainMenu");
    }
    
    public IEnumerator NextSceneVoid(){
        yield return new WaitForSeconds(3f);
        
         // The flag is 1 for only about 0.1 s, and the scene change follows 4.6 s after Start.
         TransitionController.ExitPanel=1;
        
        yield return new WaitForSeconds(0.1f);
        
        TransitionController.ExitPanel=0;
        
        yield return new WaitForSeconds(1.5f);
        
        LoadSceneVoid();
    }
}
