/*
 * Manages the ship's HP and fuel, which are kept in statics loaded from GameStatusScript, and lets
 * the player ride, refuel or repair when close. Update handles input within OnRange, clamps both
 * values, and passes their ratios to RefreshHP and RefreshFuel. Two bar images then move their
 * fill toward those targets on each frame. Riding copies the values back to GameStatusScript and
 * loads the Outro scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceShipController : MonoBehaviour
{
    public static float HP;
    public static float Fuel;
    /// <summary>
    /// CanRide is 2 when riding is allowed. It is set to 1 when fuel reaches zero or HP drops below
    /// zero, and a value of 0 hides the ride text.
    /// </summary>
    public static float CanRide;
    public float HPfloat;
    public float Fuelfloat;
    public float CanRidefloat;
    public Image HPImage;
    public Image FuelImage;
    private float actualState;
    private float FuelState;
    private Transform player;
    public float playerPos;
    public float maxHP = 350F;
    public float maxFuel = 80F;
    public float OnRange = 3F;
    public GameObject InteractRideText;
    public GameObject InteractFillText;
    public GameObject SpaceShipStatus;
    public Text HPtext;
    public Text Fueltext;
    public Text Ridetext;
    public float speed = 10.2F;
    public float ButtonCooldown;
    public AudioSource audioSource;
    public AudioClip CantSelectSound;
    public AudioClip soundRepair;
    public GameObject RepairText;
    public GameObject RecoverParticles;
    public Transform spawnParticles;
    void Awake() {
        HP = GameStatusScript.SpaceShipHP;
        Fuel = GameStatusScript.SpaceShipFuel;
        CanRide = GameStatusScript.CanRide;
        ActualizeStatusVoid();
    }
    void Start()
    {
        HP = GameStatusScript.SpaceShipHP;
        Fuel = GameStatusScript.SpaceShipFuel;
        CanRide = GameStatusScript.CanRide;
        player=GameObject.FindGameObjectWithTag("Player").transform;
        InteractRideText.SetActive(false);
        InteractFillText.SetActive(false);
        SpaceShipStatus.SetActive(false);
        ActualizeStatusVoid();
        ButtonCooldown=0F;
    }

    void Update()
    {
        HPtext.text = HP.ToString();
        Fueltext.text = Fuel.ToString();
        playerPos = Vector2.Distance(player.position, transform.position);
        if(playerPos <= OnRange)
        {
            if(CanRide == 1F)
            {
              Ridetext.color = new Color(0F,0F,0F,1F);
            }
            if(CanRide == 2F)
            {
              Ridetext.color = new Color(0F,0F,0F,1F);
            }
            if(CanRide == 0F)
            {
              Ridetext.color = new Color(0F,0F,0F,0F);
            }
            // These run on every frame in range, so each time the panels are scheduled to appear
            // 0.1 s later.
            Invoke("ShowRideText",0.1F);
            Invoke("ShowStatusText",0.1F);
            // GetKeyDown fires once per press, so a held r starts one ride coroutine.
            if(Input.GetKeyDown("r") && CanRide == 2F)
            {
              GlidaSC.ToEvent=1F;
              StartCoroutine(RideVoid());
            }
            if(Input.GetKeyDown("r") && CanRide != 2F)
            {
                CantSelectVoid();
            }
            // Each f press costs one GlidaSC.Fuel and adds 5, because FillVoid runs up to its
            // first yield at once. For example, 78 becomes 83 and is clamped to 80 later in this
            // Update.
            if(Fuel < 80F)
            {
                Invoke("ShowFillText",0.1F);
                if(Input.GetKeyDown("f") && ButtonCooldown==0F && GlidaSC.Fuel>0F)
                {
                    GlidaSC.ToEvent=1F;
                    ButtonCooldown = 1F;
                    StartCoroutine(FillVoid());
                }
            }
            // Repair adds 50 HP for one MechanicalParts. From 320, HP reaches 370, and the next
            // test clamps it to 350 and hides the prompt in the same frame.
            if(HP<350F)
            {   
                RepairText.SetActive(true);
                if(Input.GetKeyDown("y") && ButtonCooldown==0F && GlidaSC.MechanicalParts>0F)
                {
                    StartCoroutine(RepairVoid());
                }
            }
            if(HP>=350F)
            {
                HP = 350F;
                RepairText.SetActive(false);
            }
        }
        if(playerPos > OnRange)
            {
                InteractRideText.SetActive(false);
                InteractFillText.SetActive(false);
                SpaceShipStatus.SetActive(false);
                RepairText.SetActive(false);
            }
        if(Fuel >= 80F)
        {
            InteractFillText.SetActive(false);
        }
       
        // The bar moves at most Time.deltaTime * speed per frame, about 0.17 at 60 fps with speed
        // 10.2, so a change from full to half takes about three frames.
        if(HPImage.fillAmount != actualState)
            {
         HPImage.fillAmount = Mathf.MoveTowards(HPImage.fillAmount, actualState, Time.deltaTime * speed);
                }
        if(FuelImage.fillAmount != FuelState)
            {
         FuelImage.fillAmount = Mathf.MoveTowards(FuelImage.fillAmount, FuelState, Time.deltaTime * speed);
                }

        // These caps use the literals 350 and 80, while maxHP and maxFuel only scale the bar
        // ratios.
        if(HP >= 350F) 
        {
            HP = 350F;
        }
        if(HP < 0F)
        {
            CanRide = 1F;
            HP = 0F;
        }
        if(Fuel >= 80F) 
        {
            Fuel = 80F;
        }
        if(Fuel <= 0F)
        {
            CanRide = 1F;
            Fuel = 0F;
        }
   
        // Sets the targets at the end of the frame, so the bars start moving toward them on the
        // next Update.
        RefreshHP(HP / maxHP);
        RefreshFuel(Fuel / maxFuel);
 
    }
   /// <summary>
   /// Copies the statics into inspector fields and first makes each bar's target its current fill.
   /// It then sets the real targets from HP / maxHP and Fuel / maxFuel and takes one step toward
   /// them.
   /// </summary>
   public void ActualizeStatusVoid()
    {
        HPfloat = HP;
        Fuelfloat = Fuel;
        CanRidefloat = CanRide;
        actualState = HPImage.fillAmount;
        HPImage.fillAmount = Mathf.MoveTowards(HPImage.fillAmount, actualState, Time.deltaTime * speed);
        RefreshHP(HP / maxHP);
        FuelState = FuelImage.fillAmount;
        FuelImage.fillAmount = Mathf.MoveTowards(FuelImage.fillAmount, FuelState, Time.deltaTime * speed);
        RefreshFuel(Fuel / maxFuel);
         if(HPImage.fillAmount != actualState)
            {
               HPImage.fillAmount = Mathf.MoveTowards(HPImage.fillAmount, actualState, Time.deltaTime * speed);
            }
        if(FuelImage.fillAmount != FuelState)
            {
               FuelImage.fillAmount = Mathf.MoveTowards(FuelImage.fillAmount, FuelState, Time.deltaTime * speed);
            }
    }
     public void RefreshHP(float healthPercentage)
    {
         actualState = healthPercentage;
    }

    public void RefreshFuel(float fuelPercentage)
    {
         FuelState = fuelPercentage;
    }

    public void LoadFloats()
    {
        HP = GameStatusScript.SpaceShipHP;
        Fuel = GameStatusScript.SpaceShipFuel;
        CanRide = GameStatusScript.CanRide;
    }
    public void ShowRideText()
    {
               InteractRideText.SetActive(true);
    }
    public void ShowFillText()
    {

                InteractFillText.SetActive(true);
    }
    public void ShowStatusText()
    {

                SpaceShipStatus.SetActive(true);
    }

    public void SoundRepairVoid()
    {
        audioSource.clip = soundRepair;
        audioSource.Play();
    }
    /// <summary>
    /// Sets TransitionController.ExitPanel, then after 1.5 s saves the ship's state to
    /// GameStatusScript, clears ToEvent and loads Outro.
    /// </summary>
    public IEnumerator RideVoid()
    {
        TransitionController.ExitPanel=1F;
        yield return new WaitForSeconds(1.5F);
        GameStatusScript.SpaceShipHP = HP;
        GameStatusScript.SpaceShipFuel = Fuel;
        GameStatusScript.CanRide = CanRide;
        GlidaSC.ToEvent=0F;
        PassFloatVoid();
        SceneManager.LoadScene("Outro");
    }
   /// <summary>
   /// Any code after the first yield runs 0.2 s later, and that is when the cooldown reopens for
   /// fill and repair.
   /// </summary>
   public IEnumerator FillVoid()
    {
        GlidaSC.Fuel--;
        Fuel += 5F;
        ButtonCooldown = 1F;
        yield return new WaitForSeconds(0.2F);
        GlidaSC.ToEvent=0F;
        ButtonCooldown = 0F;
    }
     public IEnumerator RepairVoid()
    {
        GlidaSC.MechanicalParts--;
        HP += 50F;
        ButtonCooldown = 1F;
        Instantiate(RecoverParticles,spawnParticles.position, spawnParticles.rotation);
        SoundRepairVoid();
        yield return new WaitForSeconds(0.2F);
        GlidaSC.ToEvent=0F;
        ButtonCooldown = 0F;
    }
    public void CantSelectVoid()
    {
        audioSource.clip = CantSelectSound;
        audioSource.Play();
    }

    public void PassFloatVoid()
    {
        GameStatusScript.SpaceShipHP = HP;
        GameStatusScript.SpaceShipFuel = Fuel;
        GameStatusScript.CanRide = CanRide;
    }
    void OnDrawGizmos()
        {
            Gizmos.color = Color.green;
            Gizmos.DrawWireSphere(transform.position, OnRange);
        }
}
