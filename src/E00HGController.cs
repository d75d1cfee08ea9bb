/*
 * Runs a one-off interaction near this object. When the player is within OnRange and
 * GameStatusScript.Enemy00 is at least 2, a prompt appears, and holding w plays a timed five-step
 * animation with two sounds. PlayAnimation acts as a busy flag, so the sequence cannot restart
 * while it runs. Every frame the text shows the current Enemy00 count, which the enemy scripts
 * raise on each defeat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class E00HGController : MonoBehaviour
{
    public Animator animator;
    
    public float PlayAnimation;
    
    private Transform player;
    public float playerPos;
    public float OnRange = 3.5f;
    
    public GameObject ButtonText;
  
    public AudioSource audioSource;
    public AudioClip soundHG1;
    public AudioClip soundHG2;
    
    public Text CifraText;


// Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        PlayAnimation = 0;
        ButtonText.SetActive(false);
    }

// Update is called once per frame
    void Update()
    {
        
        
        playerPos = Vector2.Distance(transform.position, player.position);
        
        // With fewer than two counted defeats, no prompt is shown here. A prompt already showing
        // is hidden only once the player is beyond OnRange; at exactly OnRange, neither branch
        // runs.
        if (playerPos < OnRange && GameStatusScript.Enemy00 >= 2){
            
            ButtonText.SetActive(true);


            if (Input.GetKey ("w") && PlayAnimation == 0)
            {
                StartCoroutine(PlayAnimationVoid());
                ButtonText.SetActive(false);
                
            }
        }
        
        if (playerPos > OnRange)
        {
            ButtonText.SetActive(false);
        }
        
        CifraText.text = GameStatusScript.Enemy00.ToString();
    }
    
    public void PlaySoundA(){
        audioSource.clip = soundHG1;
        audioSource.Play();
    }
    
    public void PlaySoundB(){
        audioSource.clip = soundHG2;
        audioSource.Play();
    }

    IEnumerator PlayAnimationVoid()
    {
        // Stays 2 for the whole run. The steps last 5, 5, 3, 1 and 2 s, so w is ignored for 16 s.
        PlayAnimation = 2;
        animator.SetBool("HG1",true);
        yield return new WaitForSeconds (5f);
        animator.SetBool("HG1",false);
        animator.SetBool("HG2",true);
        PlaySoundA();
        yield return new WaitForSeconds(5f);
        animator.SetBool("HG2",false);
        animator.SetBool("HG3",true);
        yield return new WaitForSeconds(3f);
        animator.SetBool("HG3",false);
        animator.SetBool("HG4",true);
        PlaySoundB();
        yield return new WaitForSeconds(1f);
        animator.SetBool("HG4",false);
        animator.SetBool("HG5",true);
        yield return new WaitForSeconds(2f);
        animator.SetBool("HG5",false);
        PlayAnimation =0;
    }
    
    public void OnDrawGizmos(){

    Gizmos.color = Color.yellow;

    Gizmos.DrawWireSphere (transform.position, OnRange);
    }
    
}
