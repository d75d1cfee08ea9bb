/*
 * Runs a 2D platformer player. Each physics step it reads the keyboard to move, jump with a timed
 * second jump, fire bullets, spend MP on a special attack, and use med packs and MP items. Trigger
 * contacts deal damage, push the player up, and start timed invulnerability with a translucent
 * sprite. The HP and MP bars ease toward target ratios that RefreshHP and RefreshMP set. Most
 * state is in public static fields that other scripts share, and FixedUpdate copies many of them
 * into instance "float" fields. State crosses scenes through GameStatusScript: Start either resets
 * it (NewGame 1) or loads it, and GameStatusScriptPassFloats writes it back.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The static fields belong to the type, not to one object, so every GlidaSC in a scene reads and
/// writes the same values, and Unity keeps them across scene loads until code resets them.
/// </summary>
public class GlidaSC : MonoBehaviour
{
    /// <summary>
    /// Start replaces this with GetComponent, but SetSpriteDirection runs before that line and uses
    /// it when a scene starts facing left, so the inspector reference must already be set.
    /// </summary>
    public Rigidbody2D rb2D;
    public Collider2D colaider;
    public float StageSpeed = 3f;

    public SpriteRenderer spriteRenderer;
    public Animator animator;
    /// <summary>
    /// Fill-amount change per second when a bar eases toward its target. At 0.2, going from a full
    /// bar to an empty one takes 5 seconds.
    /// </summary>
    public float fillSpeed = .2f;
    /// <summary>
    /// Step used only in Start. At 500 × deltaTime it is far larger than any fill distance, so
    /// MoveTowards reaches the target in one call.
    /// </summary>
    private float inicialSpeed = 500f;

    public Transform Player;
    /// <summary>
    /// Horizontal velocity set when no arrow key is held. FixedUpdate also uses it as PlayerSpeed
    /// while the player attacks on the ground.
    /// </summary>
    public float playerStanding;
    /// <summary>
    /// True from the moment a shot fires until AttackCooldown clears it. It blocks a new shot, and
    /// while it is true Update leaves the suit speeds alone.
    /// </summary>
    public static bool Attacking;

    public GameObject PlayerBulletPrefab;
    public Transform BulletSpawn;
    public int i;
    public float PlayerActualHP;
    public float PlayerMaxHP;
    public Image PlayerHealth;
    /// <summary>
    /// Target fill ratio for the HP bar. RefreshHP writes it, and FixedUpdate moves
    /// PlayerHealth.fillAmount toward it.
    /// </summary>
    private float actualState;

    public Image PlayerMPImage;
    public float PlayerActualMP;
    public float PlayerMaxMP;
    /// <summary>
    /// Target fill ratio for the MP bar, the MP counterpart of actualState.
    /// </summary>
    private float mpState;

    /// <summary>
    /// Set by CheckMP once PlayerMagicPoints reaches 350.
    /// </summary>
    public static bool Special;
    public static bool PlayerDefeat;
    /// <summary>
    /// Input gate. Move, jump, attack, med pack use and the status panel act only while it is 0.
    /// Defeat and opening the upgrades panel set it to 1, and StartGameCooldown sets it back to 0.
    /// </summary>
    public static float ToEvent;

    public float ToEventfloat;
    public float PlayerScore;
    public Text StageScore;
    public Text ScoreText;
    public Text maxMPText;
    public Text actualHPText;
    public Text actualMPText;
    public Text PlayerMPText;

    public Text maxHPText;
    public Text AttackText;
    public Text DefenseText;
    public Text LuckyText;
    public Text CifraDamageText;
    public Text JumpSpeedText;
    public Text SpeedText;
    public Text CifraHealthText;
    public Text CifraDefenseText;
    public Text CifraAttackText;

    public float CifraDamage;
    /// <summary>
    /// Copied into Damagefloat and then CifraDamage on every fixed step for CifraDamageText.
    /// PlayerOutOfKnockBack sets it back to 0.
    /// </summary>
    public static float Damage;
    public float Damagefloat;

    public GameObject RecoveryCifraPrefab;
    public Transform SpawnCifraR;
    public GameObject RecoveryParticlesANMTPrefab;
    public Transform SpawnRecoveryParticles;
    public GameObject PlayerDamageCifraPrefab;
    public Transform SpawnCifraD;
    public GameObject PlayerDamageCifraPrefabA;

    /// <summary>
    /// Set during knockback by PlayerOutOfKnockBack and the HG trigger tags. ChangeColorIdle clears
    /// it after 3 s, and PlayerOutOfKnockBack clears it after 2 s.
    /// </summary>
    public static bool PlayerOnKnockBack;
    public static bool PlayerKnockBackCooldown;
    public static bool RecoveryCooldown;
	/// <summary>
	/// NewGameVoidDebug assigns these base values. Nothing else here reads them.
	/// </summary>
	public float HPBase = 119f;
	public float MPBase = 299f;
	public float DefBase = 4f;
	public float AtkBase = 4f;
	public float JumpSpeedBase = 14f;
	public float LuckyBase = 1f;		         

	public static float TotalHP;
	public static float TotalMP;
	public static float TotalDef;
	public static float TotalAtk;
	public static float TotalSpeed;
	public static float TotalJumpSpeed;
	public static float TotalLucky;

	/// <summary>
	/// Live stats shared with other scripts. FixedUpdate and Update overwrite PlayerDef, PlayerAtk,
	/// PlayerSpeed and PlayerJumpSpeed with suit-based values, and GameStatusScriptPassFloats
	/// stores them.
	/// </summary>
	public static float PlayerHP;
	public static float PlayerMP;
	public static float PlayerDef;
	public static float PlayerAtk;
	public static float PlayerSpeed;
	public static float PlayerJumpSpeed;
	public static float PlayerLucky;

	public float PlayerHPfloat;
	public float PlayerMPfloat;
	public float PlayerDeffloat;
	public float PlayerAtkfloat;
	public float PlayerSpeedfloat;
	public float PlayerJumpSpeedfloat;
	public float PlayerLuckyfloat;

	public Text playerHealth;
	public Text playerDefense;
	public Text playerAttack;
	public Text playerSpeed;
	public Text playerJumpSpeed;
	public Text playerLucky;

	public float SpeedBase;

    /// <summary>
    /// Equipment pieces. UpdateUpgradesVoid counts a piece only when its value is exactly 2.
    /// </summary>
    public static float Helmet1;
    public static float Helmet2;
    public static float Helmet3;
    public static float PetoA;
    public static float PetoB;
    public static float Belt1;
    public static float Belt2;
    public static float Boots;
    public static float Weapon;

    public float Helmet1float;
    public float Helmet2float;
    public float Helmet3float;
    public float PetoAfloat;
    public float PetoBfloat;
    public float Belt1float;
    public float Belt2float;
    public float Bootsfloat;
    public float Weaponfloat;

    public static float Helmet1Upgrade;
    public static float Helmet2Upgrade;
    public static float Helmet3Upgrade;
    public static float PetoAUpgrade;
    public static float PetoBUpgrade;
    public static float Belt1Upgrade;
    public static float Belt2Upgrade;
    public static float BootsUpgrade;
    public static float WeaponUpgrade;

    public float Helmet1Upgradefloat;
    public float Helmet2Upgradefloat;
    public float Helmet3Upgradefloat;
    public float PetoAUpgradefloat;
    public float PetoBUpgradefloat;
    public float Belt1Upgradefloat;
    public float Belt2Upgradefloat;
    public float BootsUpgradefloat;
    public float WeaponUpgradefloat;

    public static float HelmetSelected;
    public static float PetoSelected;
    public static float BeltSelected;
    public static float BootsSelected;
    public static float WeaponSelected;

    public static float HelmetSelectedfloat;
    public static float PetoSelectedfloat;
    public static float BeltSelectedfloat;
    public static float BootsSelectedfloat;
    public static float WeaponSelectedfloat;

    /// <summary>
    /// Item counts shared across scripts. FixedUpdate clamps MedPack and MPItem to 0..99 but leaves
    /// the other counts unclamped.
    /// </summary>
    public static float Cuero;
    public static float Cañamo;
    public static float PiedraLunar;
    public static float Crystal;
    public static float Metal;
    public static float Vidrio;
    public static float CueroBlanco;
    public static float Hierbas;
    public static float Fuel;
    public static float Mineral;
    public static float MechanicalParts;
    public static float MedPack;
    public static float MPItem;

    public float Cuerofloat;
    public float Cañamofloat;
    public float PiedraLunarfloat;
    public float Crystalfloat;
    public float Metalfloat;
    public float Vidriofloat;
    public float CueroBlancofloat;
    public float Hierbasfloat;
    public float Fuelfloat;
    public float Mineralfloat;
    public float MechanicalPartsfloat;
    public float MedPackfloat;
    public float MPItemfloat;

    /// <summary>
    /// CanCraftVoid sets each flag to whether the matching count is above zero. Start clears them
    /// all.
    /// </summary>
    public static bool CueroStock;
    public static bool CañamoStock;
    public static bool PiedraLunarStock;
    public static bool CrystalStock;
    public static bool MetalStock;
    public static bool VidrioStock;
    public static bool CueroBlancoStock;
    public static bool HierbasStock;
    public static bool FuelStock;
    public static bool MineralStock;
    public static bool MechanicalPartsStock;

    public Text CueroText;
    public Text CañamoText;
    public Text PiedraLunarText;
    public Text CrystalText;
    public Text MetalText;
    public Text VidrioText;
    public Text CueroBlancoText;
    public Text HierbasText;
    public Text FuelText;
    public Text MineralText;
    public Text MechanicalPartsText;
    public Text MedPackText;
    public Text MPItemText;

    public GameObject PanelUpgrades;
    /// <summary>
    /// When it is 1, holding V opens PanelUpgrades and sets ToEvent to 1.
    /// </summary>
    public static float OnStore;
    public float OnStorefloat;

    /// <summary>
    /// Start copies this from GameStatusScript.NewGame. A value of 1 resets the player's stats, and
    /// 0 loads them.
    /// </summary>
    public static float NewGame;
    public float NewGamefloat;

    /// <summary>
    /// Extra gravity while falling after a first jump. With a gravity.y of -9.81 it adds about
    /// -14.7 per second to the downward velocity on top of normal physics gravity.
    /// </summary>
    public float fallMultiplier = 2.5f;
    /// <summary>
    /// Extra gravity while rising with X released, which cuts short jumps. At 2 it adds gravity
    /// once more, about -9.81 per second with default gravity.
    /// </summary>
    public float lowJumpMultiplier = 2f;

    /// <summary>
    /// Separate from PlayerActualMP. Only FillMP, FillHGMP and CheckMP use these two fields.
    /// </summary>
    public float PlayerMagicPoints;
    public float PlayerMaxMagicPoints;

    /// <summary>
    /// Blocks trigger damage while true. Each hit sets it, and PlayerOutOfKnockBack clears it 2 s
    /// later.
    /// </summary>
    public static bool OnKnockBack;
    public static bool PlayerKnockBack;
    public static bool PlayerOnHG;
    public AudioSource audioSource;
    public AudioClip HGSonido;
    public AudioClip HGCSonido;
    public AudioClip PlayerRecovery;
    public AudioClip PlayerDamage;

    /// <summary>
    /// Score code that AddScore reads. AddScore always sets it back to 0.
    /// </summary>
    public static float sumaScore;
    public float sumaScorefloat;
    public static bool faceLeft;
    /// <summary>
    /// Jump state. 0 means ready, 2 is set by the first jump, and 3 by the second jump.
    /// FirtsJumpCooldownVoid sets it back to 0.
    /// </summary>
    public float jumpCooldown = 0;
    public static bool OnJump;
    /// <summary>
    /// Double-jump phase. 0 means no jump. 1 means the first jump is in its first 0.3 s. 2 means
    /// the second jump is allowed. 3 means the second jump has been used.
    /// </summary>
    public static float SecondJump;
    public float SecondJumpfloat;
    public static float Picked;
    public static float Pickedfloat;

    public GameObject StatusPanel;
    public GameObject KeyA;
    public GameObject KeyB;
    public GameObject KeyC;
    /// <summary>
    /// Status panel toggle state. 0 means closed and ready to open. 1 means just opened. 2 means it
    /// may be closed, which StatusPanelCooldown allows 0.2 s after opening.
    /// </summary>
    public static float ActivePanelCooldown;
    public float ActivePanelCooldownfloat;
    public static bool OnPanel;
    /// <summary>
    /// Second-jump key gate. 1 blocks the second jump. 2 marks a fresh X press. 0 is set 0.1 s
    /// after X is released, so the second jump needs a release and then a new press.
    /// </summary>
    public float ButtonCooldown;

    /// <summary>
    /// Copied from GameStatusScript.SpriteDirection. 1 starts the scene facing left, and 0 starts
    /// it facing right.
    /// </summary>
    public float SpriteDirection;
    /// <summary>
    /// 1 during the 0.2 s after a med pack is used, which blocks another use.
    /// </summary>
    public float CollectMedPack;

    /// <summary>
    /// Spawn points chosen by GameStatusScript.PlayerSpawn in SpawnPositionVoid. A point needs to
    /// be assigned only if a scene can select its index.
    /// </summary>
    public Transform spawnPositionA;
    public Transform spawnPositionB;
    public Transform spawnPositionC;
    public Transform spawnPositionD;
    public Transform spawnPositionE;
    public Transform spawnPositionF;
    public Transform spawnPositionG;
    public Transform spawnPositionH;
    public Transform spawnPositionI;
    public Transform spawnPositionJ;
    public Transform spawnPositionK;
    public Transform spawnPositionL;
    public Transform spawnPositionM;
    public Transform spawnPositionN;
    public Transform spawnPositionO;
    public Transform spawnPositionP;
    public Transform spawnPositionQ;
    public Transform spawnPositionR;
    public Transform spawnPositionS;
    public Transform spawnPositionT;
    public Transform spawnPositionU;
    public Transform spawnPositionV;
    public Transform spawnPositionW;
    public Transform spawnPositionX;
    public Transform spawnPositionY;
    public Transform spawnPositionZ;

    public Transform spawnPosition27;
    public Transform spawnPosition28;
    public Transform spawnPosition29;
    public Transform spawnPosition30;

    public Transform spawnPosition31;
    public Transform spawnPosition32;
    public Transform spawnPosition33;
    public Transform spawnPosition34;
    public Transform spawnPosition35;
    public Transform spawnPosition36;
    public Transform spawnPosition37;
    public Transform spawnPosition38;
    public Transform spawnPosition39;
    public Transform spawnPosition40;

    public Transform spawnPosition41;
    public Transform spawnPosition42;
    public Transform spawnPosition43;
    public Transform spawnPosition44;
    public Transform spawnPosition45;
    public Transform spawnPosition46;
    public Transform spawnPosition47;
    public Transform spawnPosition48;
    public Transform spawnPosition49;
    public Transform spawnPosition50;

    public Transform spawnPosition51;
    public Transform spawnPosition52;
    public Transform spawnPosition53;
    public Transform spawnPosition54;
    public Transform spawnPosition55;
    public Transform spawnPosition56;

    /// <summary>
    /// Water state. 0 means dry and able to register water. 1 makes FixedUpdate drain HP. 2 means
    /// waiting out the 2 s before it returns to 0.
    /// </summary>
    public static float OnWater;
    public float OnWaterfloat;
    public float OnGround;

    /// <summary>
    /// 1 only while the player is inside a Teleport trigger. The exit handler sets it back to 0.
    /// </summary>
    public static float CanUseTeleport;
    public float CanUseTeleportfloat;

    public float PlayerJumpSpeedPanel;

    public static float SuitA;
    public float SuitAfloat;
    /// <summary>
    /// Selects the worn suit. 0 and 1 pick different speeds, damage taken, bullet prefab, fire rate
    /// and maximum HP. SuitA, the other flag, gates the water drain and the suit animation.
    /// </summary>
    public static float SuitAUse;
    public float SuitAUsefloat;

    /// <summary>
    /// 1 for 5 s after an MP attack, which blocks the next one.
    /// </summary>
    public float MPUseCooldown;
    public GameObject CanUseMPText;
    public GameObject MPAttackPrefab;
    public Transform SpawnMPAttack;
    /// <summary>
    /// 1 for 0.1 s after an MP item is used, so holding B uses about one item every 0.1 s.
    /// </summary>
    public float MPItemCooldown;
    public static float ReachEnemy;

    public float ReachEnemyfloat;
    /// <summary>
    /// Seconds that AttackCooldown holds Attacking true. Update sets it to 0.5 without the suit and
    /// 0.2 with it, which gives about 2 or 5 shots per second while Z is held.
    /// </summary>
    public float bulletSpeed;

    public GameObject PlayerBulletBPrefab;

    public GameObject CanRideText;

    /// <summary>
    /// When it is 1, Update calls GameStatusScriptPassFloats, which sets it back to 0, so each
    /// request saves once.
    /// </summary>
    public static float SavePassFloat;

    private void Awake()
    {
        // faceLeft is static, so it would keep the previous scene's value if it were not reset
        // here.
        faceLeft = false;
    }
    void Start()
    {
        // Drops any save request left over from an earlier scene.
        SavePassFloat = 0;

        // The text shows only when CanRide is exactly 2. Values above 2 leave it as it was.
        if(GameStatusScript.CanRide<2)
        {
            CanRideText.SetActive(false);
        }
        if(GameStatusScript.CanRide==2)
        {
            CanRideText.SetActive(true);
        }

        ReachEnemy = 0;
        MPItemCooldown = 0;
        MPUseCooldown = 0;

        CollectMedPack = 0;
        CanUseTeleport = 0;
        // Facing is applied before the spawn move, and it uses rb2D before this method calls
        // GetComponent.
        SetSpriteDirection();
        OnWater = 0;
        SpawnPositionVoid();
        ButtonCooldown = 0;
        // With 1, stats are reset, and NewGameCooldown clears both the local and the
        // GameStatusScript flag 0.1 s later, so a later scene start loads instead of resetting.
        // With 0, saved stats are loaded. Any other value does neither.
        NewGame = GameStatusScript.NewGame;
        if (NewGame == 1)
        {
            NewGameVoidDebug();   
            Invoke("NewGameCooldown",.1f);
        }
         if (NewGame == 0)
         {
             NewGame = 0;
             LoadedData();
         }
        OnPanel = false;
        ActivePanelCooldown = 0;
        StatusPanel.SetActive(false);
        Picked = 0;
        Pickedfloat = Picked;
        PanelUpgrades.SetActive(false);
        // These calls switch off contacts between the listed layer pairs in the global Physics2D
        // settings, so they affect every object on those layers and stay in effect after this
        // object is gone.
        Physics2D.IgnoreLayerCollision(8, 14, true);
        Physics2D.IgnoreLayerCollision(13, 15, true);
        Physics2D.IgnoreLayerCollision(14, 15, true);
        Physics2D.IgnoreLayerCollision(16, 15, true);
        Physics2D.IgnoreLayerCollision(8, 17, true);
        Physics2D.IgnoreLayerCollision(8, 19, true);

        Physics2D.IgnoreLayerCollision(13, 19, true);
        Physics2D.IgnoreLayerCollision(16, 19, true);
        Physics2D.IgnoreLayerCollision(18, 19, true);

        Physics2D.IgnoreLayerCollision(8, 20, true);
        Physics2D.IgnoreLayerCollision(19, 20, true);
        Physics2D.IgnoreLayerCollision(13, 20, true);
        Physics2D.IgnoreLayerCollision(16, 20, true);
        Physics2D.IgnoreLayerCollision(18, 20, true);
        Physics2D.IgnoreLayerCollision(14, 20, true);
        Physics2D.IgnoreLayerCollision(20, 20, true);

        Physics2D.IgnoreLayerCollision(9, 23, true);
        Physics2D.IgnoreLayerCollision(13, 23, true);
        Physics2D.IgnoreLayerCollision(14, 23, true);
        Physics2D.IgnoreLayerCollision(15, 23, true);
        Physics2D.IgnoreLayerCollision(16, 23, true);
        Physics2D.IgnoreLayerCollision(18, 23, true);
        Physics2D.IgnoreLayerCollision(19, 23, true);
        Physics2D.IgnoreLayerCollision(21, 23, true);
        Physics2D.IgnoreLayerCollision(23, 23, true);
        Physics2D.IgnoreLayerCollision(13, 27, true);
        Physics2D.IgnoreLayerCollision(14, 27, true);
        Physics2D.IgnoreLayerCollision(15, 27, true);
        Physics2D.IgnoreLayerCollision(16, 27, true);
        Physics2D.IgnoreLayerCollision(18, 27, true);
        Physics2D.IgnoreLayerCollision(19, 27, true);



        // Opens input for the new scene.
        ToEvent = 0;
        CueroStock = false;
        CañamoStock = false;
        PiedraLunarStock = false;
        CrystalStock = false;
        MetalStock = false;
        VidrioStock = false;
        CueroBlancoStock = false;
        HierbasStock = false;
        FuelStock = false;
        MineralStock = false;
        MechanicalPartsStock = false;
        // Adds equipment bonuses to the current stat values. Every call adds them again, so it
        // runs once per Start.
        UpdateUpgradesVoid();

        PlayerOnKnockBack = false;
        OnKnockBack = false;
        PlayerKnockBackCooldown = false;
        // CheckHP hides the sprite on defeat, so a fresh scene makes it visible again.
        spriteRenderer.enabled = true;

        PlayerDefeat = false;
        Attacking = false;
        PlayerOnHG = false;
        OnJump = false;
        SecondJump = 0;
        SecondJumpfloat = SecondJump;

        // GetComponent rather than the inspector reference.
        rb2D = gameObject.GetComponent<Rigidbody2D>();

        // Max for FillMP and FillHGMP, taken after the load or reset has set PlayerMaxMP.
        PlayerMaxMagicPoints = PlayerMaxMP;

        // Sets the bar and its target to the same ratio so it appears without animating. For
        // example, 90 / 120 gives 0.75 for both. PlayerMaxHP must be nonzero here, because a float
        // division by 0 gives infinity or NaN.
        PlayerHealth.fillAmount = PlayerActualHP / PlayerMaxHP;
        actualState = PlayerHealth.fillAmount;
        PlayerHealth.fillAmount = Mathf.MoveTowards(PlayerHealth.fillAmount, actualState, Time.deltaTime * inicialSpeed);
        PlayerMPImage.fillAmount = PlayerActualMP / PlayerMaxMP;
        mpState = PlayerMPImage.fillAmount;
        PlayerMPImage.fillAmount = Mathf.MoveTowards(PlayerMPImage.fillAmount, mpState, Time.deltaTime * inicialSpeed);

        // Setting the bar to 1 and then to the ratio still ends at the ratio. RefreshHP then makes
        // that ratio the target, so the easing in FixedUpdate has nothing to do.
        PlayerHealth.fillAmount = 1;
        PlayerHealth.fillAmount = PlayerActualHP / PlayerMaxHP;
        RefreshHP(PlayerActualHP / PlayerMaxHP);
        PlayerHealth.fillAmount = Mathf.MoveTowards(PlayerHealth.fillAmount, actualState, Time.deltaTime * inicialSpeed);

        // The same sequence for MP. PlayerMaxMP must be nonzero as well.
        PlayerMPImage.fillAmount = 1;
        PlayerMPImage.fillAmount = PlayerActualMP / PlayerMaxMP;
        RefreshMP(PlayerActualMP / PlayerMaxMP);
        PlayerMPImage.fillAmount = Mathf.MoveTowards(PlayerMPImage.fillAmount, mpState, Time.deltaTime * inicialSpeed);
    }
    void Update()
    {
        if(GameStatusScript.CanRide<2)
        {
            CanRideText.SetActive(false);
        }
        if(GameStatusScript.CanRide==2)
        {
            CanRideText.SetActive(true);
        }

		// PlayerSpeed set here competes with FixedUpdate, which sets it to 12 or playerStanding
		// after Move on each step. Move uses whichever of the two wrote last, so the suit's 15
		// reaches Move only when an Update runs between two fixed steps.
		if(SuitAUse==0)
		{
			if(!Attacking)
			{
			PlayerSpeed = 12;
			PlayerJumpSpeed = 15;
			}
			bulletSpeed = .5f;
		}
		else if(SuitAUse==1)
		{
			if(!Attacking)
			{
			PlayerSpeed = 15;
			PlayerJumpSpeed = 20;
			}

			bulletSpeed =.2f;
		}

		// Each hit runs the coroutine once: it adds 5 MP and holds ReachEnemy at 2 until it
		// returns to 0 after 0.1 s. The MP clamp in FixedUpdate keeps the total within max.
		if(ReachEnemy==1) StartCoroutine(ReachEnemyCooldown());



        
		// LowHP tracks the 30 HP threshold only without the suit. With the suit on, the animator
		// keeps its last value.
		if(PlayerActualHP>30&&SuitAUse==0)
        {
            animator.SetBool("LowHP", false);
        }
        if(PlayerActualHP<=30&&SuitAUse==0)
        {
            animator.SetBool("LowHP", true);
        }
        // While LoadData is 1, HP and MP are read back from GameStatusScript every frame, which
        // replaces any damage or healing this script applied since the last frame.
        if(GameStatusScript.LoadData==1)
        {
            PlayerActualHP = GameStatusScript.PlayerHealthPoints;
            PlayerActualMP = GameStatusScript.PlayerMagicPoints;
        }
        if(SavePassFloat ==1)
        {
           GameStatusScriptPassFloats();
        }
    }
    void FixedUpdate()
    {
        // Each key icon follows its GameStatusScript value. Values other than 0 and 1 leave the
        // icon as it was.
        if(GameStatusScript.KeyA==0)
        {
            KeyA.SetActive(false);
        }
        if(GameStatusScript.KeyA==1)
        {
            KeyA.SetActive(true);
        }
        if(GameStatusScript.KeyB==0)
        {
            KeyB.SetActive(false);
        }
        if(GameStatusScript.KeyB==1)
        {
            KeyB.SetActive(true);
        }
        if(GameStatusScript.KeyC==0)
        {
            KeyC.SetActive(false);
        }
        if(GameStatusScript.KeyC==1)
        {
            KeyC.SetActive(true);
        }

        // PlayerCheckGround.isGrounded is a static owned by another script. OnGround gets 1 on the
        // ground and 2 in the air.
        if(PlayerCheckGround.isGrounded)
        {
            OnGround = 1;
        }
        if(!PlayerCheckGround.isGrounded)
        {
            OnGround = 2;
        }

        // Landing clears OnJump. PlayerJump then calls FirtsJumpCooldownVoid, which makes the
        // first jump available again.
        if(OnGround==1)
        {
            OnJump = false;
        }

        // At 300 MP or more, holding G with no cooldown spends 300 and spawns the MP attack.
        // MPAttackVoid then blocks the next one for 5 s. For example, 320 becomes 20, and the bar
        // target becomes 20 / 300.
        if(PlayerActualMP>=300)
        {
            CanUseMPText.SetActive(true);

            if(Input.GetKey(KeyCode.G)&&MPUseCooldown==0)
            {
                PlayerActualMP -=300;
                
                RefreshMP (PlayerActualMP/PlayerMaxMP);
                StartCoroutine(MPAttackVoid());
            }
        }
        if(PlayerActualMP<300)
        {
            CanUseMPText.SetActive(false);
        }

        // Copies the shared statics into instance fields on each step. Nothing here reads the
        // copies back, except CifraDamage, which feeds CifraDamageText.
        OnWaterfloat = OnWater;

        PlayerHPfloat = PlayerHP;
        PlayerDeffloat = PlayerDef;
        PlayerAtkfloat = PlayerAtk;
        PlayerLuckyfloat = PlayerLucky;
        PlayerSpeedfloat = PlayerSpeed;
        PlayerJumpSpeedfloat = PlayerJumpSpeed;

        Damagefloat = Damage;
        CifraDamage = Damagefloat;

        NewGamefloat = NewGame;
        OnStorefloat = OnStore;

        sumaScorefloat = sumaScore;

        Cuerofloat = Cuero;
        Cañamofloat = Cañamo;
        PiedraLunarfloat = PiedraLunar;
        Crystalfloat = Crystal;
        Metalfloat = Metal;
        Vidriofloat = Vidrio;
        CueroBlancofloat = CueroBlanco;
        Hierbasfloat = Hierbas;
        Fuelfloat = Fuel;
        Mineralfloat = Mineral;
        MedPackfloat = MedPack;
        MPItemfloat = MPItem;

        Helmet2float = Helmet2;
        Helmet3float = Helmet3;
        PetoBfloat = PetoB;
        Belt2float = Belt2;

        Helmet1Upgradefloat = Helmet1Upgrade;
        Helmet2Upgradefloat = Helmet2Upgrade;
        Helmet3Upgradefloat = Helmet3Upgrade;
        PetoAUpgradefloat = PetoAUpgrade;
        PetoBUpgradefloat = PetoBUpgrade;
        Belt1Upgradefloat = Belt1Upgrade;
        Belt2Upgradefloat = Belt2Upgrade;
        BootsUpgradefloat = BootsUpgrade;
        WeaponUpgradefloat = WeaponUpgrade;

        HelmetSelectedfloat = HelmetSelected;
        PetoSelectedfloat = PetoSelected;
        BeltSelectedfloat = BeltSelected;
        BootsSelectedfloat = BootsSelected;
        WeaponSelectedfloat = WeaponSelected;

        SuitAfloat = SuitA;
        SuitAUsefloat = SuitAUse;
        CanUseTeleportfloat = CanUseTeleport;

        // Opening the upgrades panel also sets ToEvent to 1, which freezes movement, jumps and
        // attacks. Nothing here closes the panel or clears ToEvent.
        if (OnStore == 1 && Input.GetKey("v"))
        {
            PanelUpgrades.SetActive(true);
            ToEvent = 1;
        }

        // Eases the bar toward its target. With fillSpeed 0.2 and a 0.02 s fixed step, each step
        // moves 0.004, so going from 0.75 to 0.5 takes about 63 steps, or 1.25 s.
        if (PlayerHealth.fillAmount != actualState)
        {
            PlayerHealth.fillAmount = Mathf.MoveTowards(PlayerHealth.fillAmount, actualState, Time.deltaTime * fillSpeed);
        }

         if (PlayerMPImage.fillAmount != mpState)
         {
             PlayerMPImage.fillAmount = Mathf.MoveTowards(PlayerMPImage.fillAmount, mpState, Time.deltaTime * fillSpeed);
         }

		// The suit sets display and combat stats on every step, which overwrites any loaded or
		// equipment-adjusted PlayerDef, PlayerAtk and PlayerMaxHP. PlayerMaxMP is not touched
		// here.
		if(SuitAUse==0)
		{
			PlayerJumpSpeedPanel = 3;
			PlayerDef = 5;
			SpeedBase = 3f;
			PlayerAtk = 5;
			PlayerMaxHP = 120;
		}
		if(SuitAUse==1)
		{
			PlayerJumpSpeedPanel = 5;
			PlayerDef = 6;
			SpeedBase = 5f;
			PlayerAtk = 6;
			PlayerMaxHP = 150;
		}	                              

        // All stat and inventory texts are rebuilt on every fixed step from the current values.
        ScoreText.text = PlayerScore.ToString();
        PlayerMPText.text = PlayerActualMP.ToString();
        maxMPText.text = PlayerMaxMP.ToString();
        actualHPText.text = PlayerActualHP.ToString();
        maxHPText.text = PlayerMaxHP.ToString();
        AttackText.text = PlayerAtk.ToString();
        DefenseText.text = PlayerDef.ToString();
        LuckyText.text = PlayerLucky.ToString();
        JumpSpeedText.text = PlayerJumpSpeedPanel.ToString();
        SpeedText.text = SpeedBase.ToString();

        CifraDamageText.text = CifraDamage.ToString();
        CifraDefenseText.text = PlayerDef.ToString();
        CifraAttackText.text = PlayerAtk.ToString();
        CifraHealthText.text = PlayerActualHP.ToString();

        CueroText.text = Cuero.ToString();
        CañamoText.text = Cañamo.ToString();
        PiedraLunarText.text = PiedraLunar.ToString();
        CrystalText.text = Crystal.ToString();
        MetalText.text = Metal.ToString();
        VidrioText.text = Vidrio.ToString();
        CueroBlancoText.text = CueroBlanco.ToString();
        HierbasText.text = Hierbas.ToString();
        FuelText.text = Fuel.ToString();
        MineralText.text = Mineral.ToString();
        MechanicalPartsText.text = MechanicalParts.ToString();
        MedPackText.text = MedPack.ToString();
        MPItemText.text = MPItem.ToString();

        // PlayerAttack runs before Move so that a shot fired this step already suppresses the Run
        // animation. The two Refresh calls then set targets from the current values, so any HP or
        // MP change, including one from another script, animates the bars.
        PlayerAttack();
        Move();
        PlayerJump();
        RefreshHP(PlayerActualHP / PlayerMaxHP);
        RefreshMP(PlayerActualMP / PlayerMaxMP);

        if (PlayerCheckGround.isGrounded)
        {
            animator.SetBool("Jump", false);
        }

        if (!PlayerCheckGround.isGrounded)
        {
            animator.SetBool("Jump", true);
            animator.SetBool("Run", false);
        }

        // Attacking on the ground uses playerStanding as PlayerSpeed. Attacking in the air, and
        // not attacking at all, both use 12, which replaces the suit speed written in Update.
        if (Attacking)
        {
            if (PlayerCheckGround.isGrounded)
            {
                animator.SetBool("Attack", true);
                animator.SetBool("AirAttack", false);
                PlayerSpeed = playerStanding;
            }
            if (!PlayerCheckGround.isGrounded)
            {
                animator.SetBool("AirAttack", true);
                animator.SetBool("Attack", false);
                PlayerSpeed = 12;
            }

        }
        if (!Attacking)
        {
            animator.SetBool("Attack", false);
            animator.SetBool("AirAttack", false);
            PlayerSpeed = 12;
        }
        if(OnKnockBack)
        {

            animator.SetBool("Attack", false);
            animator.SetBool("AirAttack", false);
        }

        // Tapping S opens the panel. After 0.2 s ActivePanelCooldown reaches 2, and S closes the
        // panel. Invoke returns it to 0 another 0.2 s later. Holding S therefore keeps toggling
        // the panel about every 0.2 s.
        if (Input.GetKey("s") && ActivePanelCooldown == 0 && !OnPanel && ToEvent == 0)
        {
            StatusPanel.SetActive(true);
            ActivePanelCooldown = 1;
            OnPanel = true;
            StartCoroutine(StatusPanelCooldown());
        }

        if (OnPanel && Input.GetKey("s") && ActivePanelCooldown == 2 && ToEvent == 0)
        {
            StatusPanel.SetActive(false);
            Invoke("StatusPanelColdoownVoid", .2f);
            OnPanel = false;
        }

        if (Input.GetKeyDown("s"))
        {
            StopCoroutine(StatusPanelCooldown());
        }

        // OnWater stays 1 for the first 0.1 s of OnWaterCooldown. During that time each fixed step
        // drains HP again and starts another coroutine, so one water entry costs about five or six
        // drains at a 0.02 s step. The coroutines then hold OnWater at 2, and later at 0.
        if (OnWater == 1 && SuitA == 0)
        {
            DownHPW();
            CheckHP();
            StartCoroutine(OnWaterCooldown());
        }

        // Clamps HP before the med pack check, so a med pack is refused only when HP sits exactly
        // at the maximum. A heal of 25 can exceed the maximum until the next step's clamp. For
        // example, 110 becomes 135, which is then cut to 120.
        if (PlayerActualHP >= PlayerMaxHP)
        {
            PlayerActualHP = PlayerMaxHP;
        }

        // Needs a fresh V press, at least one pack, no 0.2 s lockout, HP below the maximum and
        // open input.
        if (MedPack > 0 && Input.GetKeyDown("v") && CollectMedPack == 0 && PlayerActualHP != PlayerMaxHP && ToEvent == 0)
        {
            RecoverHealth();
            StartCoroutine(PickMedPackVoid());
        }
        if (MedPack >= 99)
        {
            MedPack = 99;
        }
        if (MedPack <= 0)
        {
            MedPack = 0;
        }

        if (SuitAUse == 1 && SuitA == 1) animator.SetBool("SuitA", true);
        if (SuitAUse == 0) animator.SetBool("SuitA", false);
        if (SuitA == 0)
        {
            animator.SetBool("SuitA", false);
        }

        if(MPItem<=0)
        {
		MPItem = 0;
        }

        if(MPItem>99)
        {

		MPItem = 99;
        }

        // Holding B uses one item each time the 0.1 s cooldown ends. For example, 280 MP plus 50
        // gives 330, which the clamp below cuts to 300 in the same step. Once MP equals the
        // maximum, no item is used.
        if(MPItem>0 && Input.GetKey("b")&&MPItemCooldown==0 && PlayerActualMP != PlayerMaxMP)
        {
            MPItem--;
            PlayerActualMP += 50;
            StartCoroutine(MPRecoverVoid());

         RefreshMP (PlayerActualMP/PlayerMaxMP);
        }

        // Clamps MP to 0..PlayerMaxMP after every source of gain or loss in this step.
        if (PlayerActualMP > PlayerMaxMP)
        {
            PlayerActualMP = PlayerMaxMP;
        }
        if(PlayerActualMP<=0)
        {
            PlayerActualMP = 0;
        }
    }

	                IEnumerator MPRecoverVoid()
	             {
	             	// Lockout that sets how fast a held B uses MP items.
	             	MPItemCooldown=1;
	             	yield return new WaitForSeconds(0.1f);
	             	MPItemCooldown=0;
	             }  

            public IEnumerator MPAttackVoid()
            {
                // Spawns at the SpawnMPAttack pose, then holds MPUseCooldown at 1 for 5 s.
                // FixedUpdate checks the cooldown before it takes MP, so no MP is spent during the
                // wait.
                Instantiate(MPAttackPrefab, SpawnMPAttack.position, SpawnMPAttack.rotation);
                MPUseCooldown = 1;
                yield return new WaitForSeconds(5f);
                MPUseCooldown = 0;
            }

    /// <summary>
    /// Resets stats, materials and the Helmet2, Helmet3, Belt2 and PetoB flags to new-game values.
    /// It leaves Helmet1, PetoA, Belt1, Boots, Weapon, the upgrade and selected fields, MedPack,
    /// MPItem and MechanicalParts unchanged. With NewGame other than 1 it loads saved data instead.
    /// </summary>
    public void NewGameVoidDebug()
    {
        if (NewGame == 1)
        {
             Debug.Log("nuevojuego");
             PlayerSpeed = 12;
             PlayerJumpSpeed = 15;
             StageSpeed = 3;
             Helmet2 = 0;
             Helmet3 = 0;
             Belt2 = 0;
             PetoB = 0;
             HPBase = 120;
             MPBase = 300;
             DefBase = 5;
             AtkBase = 5;
             JumpSpeedBase = 15;
             LuckyBase = 2;		         
	         TotalHP = 0;
	         TotalMP = 0;
	         TotalDef = 0;
	         TotalAtk = 0;
	         TotalLucky = 0;
	         TotalJumpSpeed = 0;
             TotalSpeed = 0;
	         PlayerHP = 120;
	         PlayerMP = 300;
             PlayerMaxHP = 120;
		     PlayerMaxMP = 300;
             PlayerActualHP = 120;
		     PlayerActualMP = 300;
             PlayerMaxMagicPoints = PlayerMaxMP;
	         PlayerDef = 5;
	         PlayerAtk = 5;
	         PlayerLucky = 2;
	         PlayerJumpSpeed = 15;
	         PlayerSpeed = 12;
             Cuero = 0;
             Cañamo = 0;
             PiedraLunar = 0;
             Crystal = 0;
             Metal = 0;
             Vidrio = 0;
             CueroBlanco = 0;
             Hierbas = 0;
             Fuel = 0;
             Mineral = 0;
        }
        else
        {
            LoadedData();
        }
    }
    public void SetSpriteDirection()
    {
        // 0 faces right and 1 faces left with a leftward push. Other values change nothing.
        SpriteDirection = GameStatusScript.SpriteDirection;

        if (SpriteDirection == 0)
        {
            Player.localScale = new Vector3(1, 1, 1);
            faceLeft = false;
        }
        if (SpriteDirection == 1)
        {
            rb2D.velocity = new Vector2(-PlayerSpeed, rb2D.velocity.y);
            Player.localScale = new Vector3(-1, 1, 1);
            faceLeft = true;
            // Clears the request 0.1 s later, so the next scene starts facing right unless
            // something sets the direction again.
            Invoke("SpriteDirectionCooldown", .1f);
        }
    }

    public void SpriteDirectionCooldown()
    {
        SpriteDirection = 0;
        // Clears the GameStatusScript copy as well, so it does not carry over to the next scene.
        GameStatusScript.SpriteDirection = 0;
    }

    public void TransitionCooldown()
    {
        TransitionController.StartStages = 0;
    }

    public void StartGameCooldown()
    {
        ToEvent = 0;
    }

    /// <summary>
    /// PlayerSpawn is compared with whole numbers using exact float equality. Indexes 0 and 1 both
    /// map to spawnPositionA, and 2 through 26 map to B through Z. A value outside 0..56, or one
    /// with a fraction, leaves the player where the scene placed it.
    /// </summary>
    public void SpawnPositionVoid()
    {
        if (GameStatusScript.PlayerSpawn == 0f)
        {
            transform.position = spawnPositionA.position;
        }

        if (GameStatusScript.PlayerSpawn == 1f)
        {
            transform.position = spawnPositionA.position;
        }
        if (GameStatusScript.PlayerSpawn == 2f)
        {
            transform.position = spawnPositionB.position;
        }
        if (GameStatusScript.PlayerSpawn == 3f)
        {
            transform.position = spawnPositionC.position;
        }
        if (GameStatusScript.PlayerSpawn == 4f)
        {
            transform.position = spawnPositionD.position;
        }
        if (GameStatusScript.PlayerSpawn == 5f)
        {
            transform.position = spawnPositionE.position;
        }
        if (GameStatusScript.PlayerSpawn == 6f)
        {
            transform.position = spawnPositionF.position;
        }
        if (GameStatusScript.PlayerSpawn == 7f)
        {
            transform.position = spawnPositionG.position;
        }
        if (GameStatusScript.PlayerSpawn == 8f)
        {
            transform.position = spawnPositionH.position;
        }
        if (GameStatusScript.PlayerSpawn == 9f)
        {
            transform.position = spawnPositionI.position;
        }
        if (GameStatusScript.PlayerSpawn == 10f)
        {
            transform.position = spawnPositionJ.position;
        }
        if (GameStatusScript.PlayerSpawn == 11f)
        {
            transform.position = spawnPositionK.position;
        }
        if (GameStatusScript.PlayerSpawn == 12f)
        {
            transform.position = spawnPositionL.position;
        }
        if (GameStatusScript.PlayerSpawn == 13f)
        {
            transform.position = spawnPositionM.position;
        }
        if (GameStatusScript.PlayerSpawn == 14f)
        {
            transform.position = spawnPositionN.position;
        }
        if (GameStatusScript.PlayerSpawn == 15f)
        {
            transform.position = spawnPositionO.position;
        }
        if (GameStatusScript.PlayerSpawn == 16f)
        {
            transform.position = spawnPositionP.position;
        }
        if (GameStatusScript.PlayerSpawn == 17f)
        {
            transform.position = spawnPositionQ.position;
        }
        if (GameStatusScript.PlayerSpawn == 18f)
        {
            transform.position = spawnPositionR.position;
        }
        if (GameStatusScript.PlayerSpawn == 19f)
        {
            transform.position = spawnPositionS.position;
        }
        if (GameStatusScript.PlayerSpawn == 20f)
        {
            transform.position = spawnPositionT.position;
        }
        if (GameStatusScript.PlayerSpawn == 21f)
        {
            transform.position = spawnPositionU.position;
        }
        if (GameStatusScript.PlayerSpawn == 22f)
        {
            transform.position = spawnPositionV.position;
        }
        if (GameStatusScript.PlayerSpawn == 23f)
        {
            transform.position = spawnPositionW.position;
        }
        if (GameStatusScript.PlayerSpawn == 24f)
        {
            transform.position = spawnPositionX.position;
        }
        if (GameStatusScript.PlayerSpawn == 25f)
        {
            transform.position = spawnPositionY.position;
        }
        if (GameStatusScript.PlayerSpawn == 26f)
        {
            transform.position = spawnPositionZ.position;
        }
        if (GameStatusScript.PlayerSpawn == 27f)
        {
            transform.position = spawnPosition27.position;
        }
        if (GameStatusScript.PlayerSpawn == 28f)
        {
            transform.position = spawnPosition28.position;
        }
        if (GameStatusScript.PlayerSpawn == 29f)
        {
            transform.position = spawnPosition29.position;
        }
        if (GameStatusScript.PlayerSpawn == 30f)
        {
            transform.position = spawnPosition30.position;
        }

        if (GameStatusScript.PlayerSpawn == 31f)
        {
            transform.position = spawnPosition31.position;
        }
        if (GameStatusScript.PlayerSpawn == 32f)
        {
            transform.position = spawnPosition32.position;
        }
        if (GameStatusScript.PlayerSpawn == 33f)
        {
            transform.position = spawnPosition33.position;
        }
        if (GameStatusScript.PlayerSpawn == 34f)
        {
            transform.position = spawnPosition34.position;
        }
        if (GameStatusScript.PlayerSpawn == 35f)
        {
            transform.position = spawnPosition35.position;
        }
        if (GameStatusScript.PlayerSpawn == 36f)
        {
            transform.position = spawnPosition36.position;
        }
        if (GameStatusScript.PlayerSpawn == 37f)
        {
            transform.position = spawnPosition37.position;
        }
        if (GameStatusScript.PlayerSpawn == 38f)
        {
            transform.position = spawnPosition38.position;
        }
        if (GameStatusScript.PlayerSpawn == 39f)
        {
            transform.position = spawnPosition39.position;
        }
        if (GameStatusScript.PlayerSpawn == 40f)
        {
            transform.position = spawnPosition40.position;
        }

        if (GameStatusScript.PlayerSpawn == 41f)
        {
            transform.position = spawnPosition41.position;
        }
        if (GameStatusScript.PlayerSpawn == 42f)
        {
            transform.position = spawnPosition42.position;
        }
        if (GameStatusScript.PlayerSpawn == 43f)
        {
            transform.position = spawnPosition43.position;
        }
        if (GameStatusScript.PlayerSpawn == 44f)
        {
            transform.position = spawnPosition44.position;
        }
        if (GameStatusScript.PlayerSpawn == 45f)
        {
            transform.position = spawnPosition45.position;
        }
        if (GameStatusScript.PlayerSpawn == 46f)
        {
            transform.position = spawnPosition46.position;
        }
        if (GameStatusScript.PlayerSpawn == 47f)
        {
            transform.position = spawnPosition47.position;
        }
        if (GameStatusScript.PlayerSpawn == 48f)
        {
            transform.position = spawnPosition48.position;
        }
        if (GameStatusScript.PlayerSpawn == 49f)
        {
            transform.position = spawnPosition49.position;
        }
        if (GameStatusScript.PlayerSpawn == 50f)
        {
            transform.position = spawnPosition50.position;
        }

        if (GameStatusScript.PlayerSpawn == 51f)
        {
            transform.position = spawnPosition51.position;
        }
        if (GameStatusScript.PlayerSpawn == 52f)
        {
            transform.position = spawnPosition52.position;
        }
        if (GameStatusScript.PlayerSpawn == 53f)
        {
            transform.position = spawnPosition53.position;
        }
        if (GameStatusScript.PlayerSpawn == 54f)
        {
            transform.position = spawnPosition54.position;
        }
        if (GameStatusScript.PlayerSpawn == 55f)
        {
            transform.position = spawnPosition55.position;
        }
        if (GameStatusScript.PlayerSpawn == 56f)
        {
            transform.position = spawnPosition56.position;
        }
    }
    public void NewGameCooldown()
    {
        NewGame = 0;
        // Clears the GameStatusScript flag too, so the next Start loads saved data instead of
        // resetting.
        GameStatusScript.NewGame = 0;
    }

    IEnumerator StatusPanelCooldown()
    {
        // Allows the panel to close only 0.2 s after it opened, so the key press that opened it
        // does not also close it.
        yield return new WaitForSeconds(.2f);
        ActivePanelCooldown = 2;
    }
    void StatusPanelColdoownVoid()
    {
        // Runs 0.2 s after closing, which allows the panel to reopen.
        ActivePanelCooldown = 0;
    }
    void TestButton()
    {
    }
    void Move()
    {

        // Right wins when both arrows are held. Velocity x is set directly on every step, which
        // overrides any horizontal physics push. During an event (ToEvent not 0), x falls through
        // to playerStanding even with a key held.
        if (Input.GetKey("right")&& ToEvent==0)
        {
            rb2D.velocity = new Vector2(PlayerSpeed, rb2D.velocity.y);
            // Flips the whole object by scale, which also mirrors its child transforms such as
            // BulletSpawn.
            transform.localScale = new Vector3(1, 1, 1);
            faceLeft = false;

            if (PlayerCheckGround.isGrounded)
            {
                if (!Attacking)
                {
                    animator.SetBool("Run", true);
                }
                else
                {
                    animator.SetBool("Run", false);
                }
            }
            if (!PlayerCheckGround.isGrounded)
            {
                animator.SetBool("Run", false);
            }

        }

        else if (Input.GetKey("left")&& ToEvent==0)
        {
            rb2D.velocity = new Vector2(-PlayerSpeed, rb2D.velocity.y);

            transform.localScale = new Vector3(-1, 1, 1);
            faceLeft = true;

            if (PlayerCheckGround.isGrounded)
            {
                if (!Attacking)
                {
                    animator.SetBool("Run", true);
                }
                else
                {
                    animator.SetBool("Run", false);
                }
            }
            if (!PlayerCheckGround.isGrounded)
            {
                animator.SetBool("Run", false);
            }
        }
        else
        {
            // With no arrow key, horizontal velocity becomes playerStanding, not zero.
            rb2D.velocity = new Vector2(playerStanding, rb2D.velocity.y);
            animator.SetBool("Run", false);
        }

        if (Input.GetKey("right") && !PlayerCheckGround.isGrounded)
        {
            animator.SetBool("Run", false);
        }
        if (Input.GetKey("left") && !PlayerCheckGround.isGrounded)
        {
            animator.SetBool("Run", false);
        }
    }

    void PlayerJump()
    {

        // First jump. X held on the ground with all jump state at rest sets vertical velocity to
        // PlayerJumpSpeed, for example 15. NextJump then opens the second-jump window 0.3 s later.
        if (Input.GetKey(KeyCode.X)&& PlayerCheckGround.isGrounded && jumpCooldown == 0 && !OnJump && SecondJump == 0 && ToEvent==0)
        {
            rb2D.velocity = new Vector2(rb2D.velocity.x, PlayerJumpSpeed);
            animator.SetBool("Jump", true);
            animator.SetBool("Run", false);
            OnJump = true;
            jumpCooldown = 2;
            SecondJump = 1;
            StartCoroutine(NextJump());
            ButtonCooldown = 1;
        }

            // Second jump. It needs the air, SecondJump 2, jumpCooldown 2, and ButtonCooldown 0,
            // which means X was released and pressed again. It launches at PlayerJumpSpeed + 2,
            // for example 17, and sets state 3 so it happens only once per jump.
            if (Input.GetKey(KeyCode.X) && !PlayerCheckGround.isGrounded && SecondJump == 2 && jumpCooldown == 2 && OnJump && ButtonCooldown == 0)
        {
            rb2D.velocity = new Vector2(rb2D.velocity.x, PlayerJumpSpeed+2f);
            animator.SetBool("Jump", true);
            animator.SetBool("Run", false);
            OnJump = true;
            jumpCooldown = 3;
            SecondJump = 3;
            ButtonCooldown = 1;
            StartCoroutine(ButtonCooldownVoid());
        }

        if (Input.GetKeyDown("x"))
        {
            ButtonCooldown = 2;
        }

        // On release after a fresh press, the coroutine sets ButtonCooldown to 1 at once, so only
        // one coroutine starts per release. The value becomes 0 after 0.1 s.
        if (!Input.GetKey("x") && ButtonCooldown == 2)
        {
            StartCoroutine(ButtonCooldownVoid());
        }

        // Adds extra fall gravity only before the second-jump window opens (SecondJump below 2).
        // The else branch adds low-jump gravity while rising with X released.
        if (rb2D.velocity.y < 0 && !PlayerCheckGround.isGrounded && SecondJump < 2 &&ToEvent==0)
        {
            rb2D.velocity += Vector2.up * Physics2D.gravity.y * (fallMultiplier - 1) * Time.deltaTime;
        }
 else if (rb2D.velocity.y > 0 && !Input.GetKey(KeyCode.X) && ToEvent==0)
        {
            rb2D.velocity += Vector2.up * Physics2D.gravity.y * (lowJumpMultiplier - 1) * Time.deltaTime;
        }
        if (OnJump && !PlayerCheckGround.isGrounded && SecondJump == 1)
        {
            StartCoroutine(JumpCooldownVoid());
        }

        // After the second jump, OnJump clears 0.3 s later even in the air. The !OnJump branch
        // then sets SecondJump and jumpCooldown to 0, and the next jump needs ground again.
        if (OnJump && !PlayerCheckGround.isGrounded && SecondJump == 3)
        {
            StartCoroutine(SecondJumpCooldownVoid());
        }

        if (!OnJump)
        {
            FirtsJumpCooldownVoid();
        }
    }
    IEnumerator ButtonCooldownVoid()
    {
        // Holds the second-jump gate closed for 0.1 s after a release or after a second jump.
        ButtonCooldown = 1;
        yield return new WaitForSeconds(.1f);
        ButtonCooldown = 0;
    }
    IEnumerator NextJumpTest()
    {
        yield return new WaitForSeconds(.45f);
        SecondJump = 2;
        yield return new WaitForSeconds(2.5f);
    }

    IEnumerator NextJump()
    {

        // 0.3 s after the first jump, SecondJump becomes 2. This opens the second jump and ends
        // the extra fall gravity.
        yield return new WaitForSeconds(0.3f);
        SecondJump = 2;
    }
    IEnumerator JumpCooldownVoid()
    {
        yield return new WaitForSeconds(0.5f);
    }
    IEnumerator SecondJumpCooldownVoid()
    {
        yield return new WaitForSeconds(.3f);
        OnJump = false;
    }
    void FirtsJumpCooldownVoid()
    {
        // Returns jump state to rest. It runs on every step while OnJump is false.
        jumpCooldown = 0;
        SecondJump = 0;
    }

    void PlayerAttack()
    {
        // Holding Z fires once and then waits until AttackCooldown clears Attacking. SuitAUse 0
        // fires PlayerBulletPrefab and 1 fires PlayerBulletBPrefab. Any other value sets Attacking
        // but spawns nothing.
        if (Input.GetKey("z") && Attacking == false && ToEvent == 0)
        {
            Attacking = true;
            if(SuitAUse==0)
            {
            Instantiate(PlayerBulletPrefab, BulletSpawn.position, BulletSpawn.rotation);
            }
            if(SuitAUse==1)
            {
            Instantiate(PlayerBulletBPrefab, BulletSpawn.position, BulletSpawn.rotation);
            }

            StartCoroutine(AttackCooldown());

            if (PlayerCheckGround.isGrounded)
            {
                animator.SetBool("Attack", true);
                animator.SetBool("AirAttack", false);
            }

            if (!PlayerCheckGround.isGrounded)
            {
                animator.SetBool("AirAttack", true);
                animator.SetBool("Attack", false);
            }
        }
        else
        {
            // Clears the attack animations on every step when no shot fires this step.
            // FixedUpdate's Attacking block later sets them again while a shot's cooldown runs.
            animator.SetBool("Attack", false);
            animator.SetBool("AirAttack", false);
        }

        if (Input.GetKeyDown("z") && Attacking == false && ToEvent == 0)
        {

            Attacking = true;
            if (PlayerCheckGround.isGrounded)
            {
                animator.SetBool("Attack", true);
                animator.SetBool("AirAttack", false);
            }

            if (!PlayerCheckGround.isGrounded)
            {
                animator.SetBool("AirAttack", true);
                animator.SetBool("Attack", false);
            }
        }
        if (Input.GetKeyUp("z") && Attacking == false && ToEvent == 0)
        {
            Attacking = false;
            animator.SetBool("Attack", false);
            animator.SetBool("AirAttack", false);
        }
    }

    IEnumerator AttackCooldown()
    {

        // Reads bulletSpeed when the shot fires, so a suit change during the wait does not shorten
        // it. If Attacking is already false, the coroutine ends at once.
        if (Attacking)
        {

            yield return new WaitForSeconds(bulletSpeed);
            Attacking = false;
        }
    }


    void UpdateUpgradesVoid()
    {

                // Each piece adds its bonus only at value 2, and the else branches add nothing.
                // For example, Helmet2 and Boots at 2 give HP +20, Def +10, Lucky +3, Speed +3 and
                // JumpSpeed +1.
                if(Helmet1==2)
                {
                    PlayerHP += 5;
                    PlayerDef += 5;
                    PlayerLucky += 5;
                }
                else
                 {
                    PlayerHP += 0;
                    PlayerDef += 0;
                    PlayerLucky += 0;
                }

                if(Helmet2==2)
                {
                    PlayerHP += 20;
                    PlayerDef += 10;
                    PlayerLucky += 3;
                }
                else
                 {
                    PlayerHP += 0;
                    PlayerDef += 0;
                    PlayerLucky += 0;
                }

                 if(Helmet3==2)
                 {
                    PlayerHP += 50;
                    PlayerDef += 20;
                    PlayerSpeed += 2;
                 }
                 else
                 {
                    PlayerHP += 0;
                    PlayerDef += 0;
                    PlayerSpeed += 0;
                 }

                 if(PetoA==2)
                 {
                    PlayerHP += 5;
                    PlayerDef += 15;
                    PlayerSpeed -= 2; 
                 }
                 else
                 {
                    PlayerHP += 0;
                    PlayerDef += 0;
                    PlayerSpeed -= 0;
                 }
                 if(PetoB==2)
                 {
                    PlayerHP += 10;
                    PlayerDef += 30;
                    PlayerSpeed -= 3;
                 }
                 else
                 {
                    PlayerHP += 0;
                    PlayerDef += 0;
                    PlayerSpeed -= 0;
                 }

                 if(Belt1==2)
                 {
                    PlayerLucky += 5;

                 }
                 else
                 {
                    PlayerLucky += 0;
                 }

                 if(Belt2==2)
                 {
                    PlayerLucky += 3;
                    PlayerSpeed += 5;    
                 }
                 else
                 {
                    PlayerLucky += 0;
                    PlayerSpeed += 0;
                 }

                 if(Boots==2)
                 {
                    PlayerSpeed +=3;
                    PlayerJumpSpeed +=1;

                 }
                 else
                 {
                    PlayerSpeed += 0;
                    PlayerJumpSpeed += 0;
                 }

                 if(Weapon==2)
                 {
                    PlayerAtk += 30;
                 }
                 else
                 {
                    PlayerAtk += 0;
                 }

    }
    void CanCraftVoid()
    {
        // A flag is true only for a count above zero, so zero and negative counts both read as out
        // of stock.
        if (Cuero > 0)
        {
            CueroStock = true;
        }
        else
        {
            CueroStock = false;
        }

        if (Cañamo > 0)
        {
            CañamoStock = true;
        }
        else
        {
            CañamoStock = false;
        }

        if (PiedraLunar > 0)
        {
            PiedraLunarStock = true;
        }
        else
        {
            PiedraLunarStock = false;
        }

        if (Crystal > 0)
        {
            CrystalStock = true;
        }
        else
        {
            CrystalStock = false;
        }

        if (Metal > 0)
        {
            MetalStock = true;
        }
        else
        {
            MetalStock = false;
        }

        if (Vidrio > 0)
        {
            VidrioStock = true;
        }
        else
        {
            VidrioStock = false;
        }

        if (CueroBlanco > 0)
        {
            CueroBlancoStock = true;
        }
        else
        {
            CueroBlancoStock = false;
        }

        if (Hierbas > 0)
        {
            HierbasStock = true;
        }
        else
        {
            HierbasStock = false;
        }

        if (Fuel > 0)
        {
            FuelStock = true;
        }
        else
        {
            FuelStock = false;
        }

        if (Mineral > 0)
        {
            MineralStock = true;
        }
        else
        {
            MineralStock = false;
        }
    }
    void PlayerMaxValues()
    {
        // Upper bounds are HP 300, Def 120, Atk 180, Speed 9, JumpSpeed 9 and Lucky 15. Every stat
        // has a lower bound of 0.
        if (PlayerHP >= 300)
        {
            PlayerHP = 300;
        }
        if (PlayerDef >= 120)
        {
            PlayerDef = 120;
        }
        if (PlayerAtk >= 180)
        {
            PlayerAtk = 180;
        }
        if (PlayerSpeed >= 9)
        {
            PlayerSpeed = 9;
        }
        if (PlayerJumpSpeed >= 9)
        {
            PlayerJumpSpeed = 9;
        }
        if (PlayerLucky >= 15)
        {
            PlayerLucky = 15;
        }

        if (PlayerHP <= 0)
        {
            PlayerHP = 0;
        }
        if (PlayerDef <= 0)
        {
            PlayerDef = 0;
        }
        if (PlayerAtk <= 0)
        {
            PlayerAtk = 0;
        }
        if (PlayerSpeed <= 0)
        {
            PlayerSpeed = 0;
        }
        if (PlayerJumpSpeed <= 0)
        {
            PlayerJumpSpeed = 0;
        }
        if (PlayerLucky <= 0)
        {
            PlayerLucky = 0;
        }
    }

private void OnTriggerEnter2D(Collider2D coll)
{

                // Each damaging tag checks OnKnockBack first, so the first hit in a contact sets
                // it and blocks the others, including other tags in the same frame, for 2 s. A hit
                // moves the player up 0.5 and starts both the invulnerability and the fade. For
                // example, 30 HP without the suit becomes 25.
                if (coll.CompareTag("Enemy")&&!OnKnockBack)
                {
                        PlayerKnockBack = true;
                        OnKnockBack = true;
                        DownHP();
                        CheckHP();
                        transform.position = new Vector2(transform.position.x, transform.position.y+0.5f);
                        StartCoroutine(PlayerOutOfKnockBack());
                        StartCoroutine(ChangeColorIdle());
                }

                if (coll.CompareTag("EBullet")&&!OnKnockBack)
                {
                        PlayerKnockBack = true;
                        OnKnockBack = true;
                        DownHP();
                        CheckHP();
                        transform.position = new Vector2(transform.position.x, transform.position.y+0.5f);
                        StartCoroutine(PlayerOutOfKnockBack());
                        StartCoroutine(ChangeColorIdle());
                }

                if (coll.CompareTag("Boss")&&!OnKnockBack)
                {
                        PlayerKnockBack = true;
                        OnKnockBack = true;
                        DownHP();
                        CheckHP();
                        transform.position = new Vector2(transform.position.x, transform.position.y+0.5f);
                        StartCoroutine(PlayerOutOfKnockBack());
                        StartCoroutine(ChangeColorIdle());
                }

                if (coll.CompareTag("Boss06")&&!OnKnockBack)
                {
                        PlayerKnockBack = true;
                        OnKnockBack = true;
                        DownHP();
                        CheckHP();
                        transform.position = new Vector2(transform.position.x, transform.position.y+0.5f);
                        StartCoroutine(PlayerOutOfKnockBack());
                        StartCoroutine(ChangeColorIdle());
                }

                // These tags act only at 90 HP or less. They set the HG and knockback flags, set
                // an animator bool and destroy the touched object. Nothing in this class clears
                // PlayerOnHG or those animator bools.
                if (coll.tag == "Elecho" &&PlayerActualHP<=90)
                {
                    PlayerOnHG = true;
                    PlayerOnKnockBack = true;

                    PlayerKnockBackCooldown = true;
                    animator.SetBool("HGElechoABool",true);
                    Destroy(coll.gameObject);

                }

                if (coll.tag == "Vulge"&&PlayerActualHP<=90)
                {
                    PlayerOnHG = true;
                    PlayerOnKnockBack = true;

                    PlayerKnockBackCooldown = true;
                    animator.SetBool("HGVulgeABool",true);
                    Destroy(coll.gameObject);
                }

                if (coll.tag == "Worm"&&PlayerActualHP<=90)
                {
                    PlayerOnHG = true;
                    PlayerOnKnockBack = true;

                    PlayerKnockBackCooldown = true;
                    animator.SetBool("HGWormABool",true);
                    Destroy(coll.gameObject);
                }

                if (coll.tag == "Slime"&&PlayerActualHP<=90)
                {
                    PlayerOnHG = true;
                    PlayerOnKnockBack = true;

                    PlayerKnockBackCooldown = true;
                    animator.SetBool("HGSlimeABool",true);
                    Destroy(coll.gameObject);
                }
                if (coll.tag == "Medusa"&&PlayerActualHP<=90)
                {
                    PlayerOnHG = true;
                    PlayerOnKnockBack = true;

                    PlayerKnockBackCooldown = true;
                    animator.SetBool("HGMedusaABool",true);
                    Destroy(coll.gameObject);
                }

                // Touching a SceneChange trigger saves the current state to GameStatusScript.
                if(coll.CompareTag("SceneChange"))
                {
                    GameStatusScriptPassFloats();
                }

                // Registers water only from the dry state, so a new entry during the 2 s wait adds
                // nothing.
                if (coll.CompareTag("Water")&&OnWater==0)
                {
                    OnWater = 1;
                }

                if(coll.CompareTag("Teleport"))
                {
                    CanUseTeleport = 1;
                }

                // MedusaBullet deals 20, or 10 with the suit. Projectil below deals 10, or 5 with
                // the suit. Both follow the same knockback sequence.
                if (coll.CompareTag("MedusaBullet")&&!OnKnockBack)
                {
                        PlayerKnockBack = true;
                        OnKnockBack = true;
                        DownHPMedusa();
                        CheckHP();
                        transform.position = new Vector2(transform.position.x, transform.position.y+0.5f);
                        StartCoroutine(PlayerOutOfKnockBack());
                        StartCoroutine(ChangeColorIdle());
                }

                if (coll.CompareTag("Projectil")&&!OnKnockBack)
                {
                        PlayerKnockBack = true;
                        OnKnockBack = true;
                        DownHPP();
                        CheckHP();
                        transform.position = new Vector2(transform.position.x, transform.position.y+0.5f);
                        StartCoroutine(PlayerOutOfKnockBack());
                        StartCoroutine(ChangeColorIdle());
                }
}

private void OnTriggerStay2D(Collider2D col)
{
}

private void OnTriggerExit2D(Collider2D col)
{

            // Teleport use is allowed only while inside the trigger.
            if(col.CompareTag("Teleport"))
            {
                    CanUseTeleport = 0;
            }
}

IEnumerator ReachEnemyCooldown()
{
    	ReachEnemy = 2;
		PlayerActualMP += 5;
		yield return new WaitForSeconds(0.1f);
		ReachEnemy = 0;
}

    IEnumerator PickMedPackVoid()
	             {
	             	// Lockout that stops one V press from using more than one med pack.
	             	CollectMedPack = 1;
	             	yield return new WaitForSeconds(0.2f);
	             	CollectMedPack = 0;
	             }

     IEnumerator OnWaterCooldown()
	             {
	             	// Water damage repeats only after a new entry: 0.1 s draining, a 2 s wait,
	             	// then dry.
	             	OnWater = 1;
	             	yield return new WaitForSeconds(0.1f);
                    OnWater = 2;
                    yield return new WaitForSeconds(2);
	             	OnWater = 0;
	             }

    void HGAudio()
	{
        // This and HGCAudio share audioSource with the damage sound, so starting one clip stops
        // whichever was playing.
        audioSource.clip = HGSonido;
        audioSource.Play();
	}

	void HGCAudio()
	{
        audioSource.clip = HGCSonido;
        audioSource.Play();
	}


    public void RecoverCooldown()
    {
        RecoveryCooldown = false;
    }
    public void DownHP()
    {
                // Contact damage is 5 without the suit and 3 with it. Other SuitAUse values take
                // nothing, but the bar target still refreshes.
                if(SuitAUse==0)
                {
                PlayerActualHP -= 5;
                }
                if(SuitAUse==1)
                {
                PlayerActualHP -=3;
                }
                RefreshHP(PlayerActualHP / PlayerMaxHP);
    }
    public void DownHPW()
    {
                // Water costs 1 HP per drain without the suit and none with it.
                if(SuitAUse==0)
                {
                PlayerActualHP --;
                }
                if(SuitAUse==1)
                {
                PlayerActualHP -=0;
                }
                RefreshHP(PlayerActualHP / PlayerMaxHP);
    }
    public void DownHPMedusa()
    {
                if(SuitAUse==0)
                {
                PlayerActualHP -= 20;
                }
                if(SuitAUse==1)
                {
                PlayerActualHP -=10;
                }
                RefreshHP(PlayerActualHP / PlayerMaxHP);
    }
    public void DownHPP()
    {
                if(SuitAUse==0)
                {
                PlayerActualHP -= 10;
                }
                if(SuitAUse==1)
                {
                PlayerActualHP -=5;
                }
                RefreshHP(PlayerActualHP / PlayerMaxHP);
    }

    public void DownHPA()
    {
    }
    public void DownHPB()
    {
    }
    public void DownHPC()
    {
    }
    public void DownHPD()
    {
    }
    public void DownHPE()
    {
    }
    public void DownHPBossFight()
    {
    }
    public void CheckHP()
    {
        // At 0 HP or below, HP is set to 0, the sprite is hidden, input is frozen, and
        // PanelRetryController and GameStatusScript are told to show the retry flow and change
        // scene. Any surviving hit makes the sprite visible again.
        if (PlayerActualHP <= 0)
        {
            PlayerActualHP = 0;
            spriteRenderer.enabled = false;
            PlayerDefeat = true;
            ToEvent = 1;
            PanelRetryController.ToRetry = 1;
            GameStatusScript.ChangeScene = 2;
        }
        else
        {
            PlayerDefeat = false;
            spriteRenderer.enabled = true;
        }
    }
    public void RecoverHP()
    {
    }
    public void FillHP()
    {
        RefreshHP(PlayerActualHP / PlayerMaxHP);

    }
    public void FillHGMP()
    {

        // Adds to PlayerMagicPoints, not PlayerActualMP. The bar target set here lasts only until
        // the next FixedUpdate replaces it with the PlayerActualMP ratio.
        PlayerMagicPoints += 6;
        RefreshMP(PlayerMagicPoints / PlayerMaxMagicPoints);

    }
    public void FillMP()
    {
        PlayerMagicPoints += 2;
        RefreshMP(PlayerMagicPoints / PlayerMaxMagicPoints);

    }
    public void CheckMP()
    {
        // The 350 threshold is above the 300 maximum that Start copies into PlayerMaxMagicPoints.
        // Nothing here clamps PlayerMagicPoints, so it can still reach 350.
        if (PlayerMagicPoints >= 350)
        {
            Special = true;
        }
        else
        {
            Special = false;
        }
    }
    public void RefreshHP(float healthPercentage)
    {
        // Sets only the target. FixedUpdate moves the visible bar. The ratio is not clamped here.
        actualState = healthPercentage;
    }
    public void RefreshMP(float powerPercentage)
    {
        mpState = powerPercentage;
    }

    public void FightDamage()
    {
        PlayerActualHP -= 15;
        RefreshHP(PlayerActualHP / PlayerMaxHP);
    }
    public void RecoverHealth()
    {
        // Callers check MedPack before calling, because this always takes one pack and may push HP
        // past the maximum until FixedUpdate clamps it.
        PlayerActualHP += 25;
        RefreshHP(PlayerActualHP / PlayerMaxHP);
        MedPack--;
    }
    public void AddScore()
    {
        // Score codes map to fixed awards, for example 8 gives +5000 and 12 gives +80. Codes 6, 7
        // and any unlisted value add nothing. The final line zeroes the code in every case.
        if (sumaScore == 1)
        {
            PlayerScore += 35;
            sumaScore = 0;
        }
        else if (sumaScore == 2)
        {
            PlayerScore += 50;
            sumaScore = 0;
        }
        else if (sumaScore == 3)
        {

            PlayerScore += 20;
            sumaScore = 0;

        }
        else if (sumaScore == 4)
        {

            PlayerScore += 25;
            sumaScore = 0;

        }
        else if (sumaScore == 5)
        {

            PlayerScore += 10;
            sumaScore = 0;

        }
        else if (sumaScore == 6)
        {

        }
        else if (sumaScore == 7)
        {

        }
        else if (sumaScore == 8)
        {
            PlayerScore += 5000;
            sumaScore = 0;
        }
        else if (sumaScore == 9)
        {
            PlayerScore += 10000;
            sumaScore = 0;
        }
        else if (sumaScore == 10)
        {
            PlayerScore += 40;
            sumaScore = 0;
        }
        else if (sumaScore == 11)
        {
            PlayerScore += 65;
            sumaScore = 0;
        }
        else if (sumaScore == 12)
        {
            PlayerScore += 80;
            sumaScore = 0;
        }
        else if (sumaScore == 13)
        {
            PlayerScore += 50;
            sumaScore = 0;
        }
        else if (sumaScore == 14)
        {
            PlayerScore += 45;
            sumaScore = 0;
        }
        sumaScore = 0;
    }

    IEnumerator PlayerOutOfKnockBack()
    {
        // Holds the knockback flags for 2 s and plays the damage sound. The sprite alpha is
        // 75/255, about 0.29. When it ends, it restores full opacity, clears all knockback flags
        // and sets Damage to 0.
        PlayerKnockBackCooldown = true;
        PlayerOnKnockBack = true;
        OnKnockBack = true;

        audioSource.clip = PlayerDamage;
        audioSource.Play();

        spriteRenderer.color = new Color(1f, 1f, 1f, 75/255f);
        yield return new WaitForSeconds(2f);
        spriteRenderer.color = new Color(1f, 1f, 1f, 1f);
        PlayerKnockBackCooldown = false;
        PlayerOnKnockBack = false;
        OnKnockBack = false;
        Damage = 0;
    }

    IEnumerator ChangeColorIdle()
    {

        // Runs beside PlayerOutOfKnockBack and ends 1 s later. If a new hit arrives after 2 s,
        // this older coroutine still restores opacity and clears PlayerOnKnockBack partway through
        // the new hit's invulnerability.
        spriteRenderer.color = new Color(1f, 1f, 1f, 75/255f);
        yield return new WaitForSeconds(3);
        PlayerOnKnockBack = false;
        spriteRenderer.color = new Color(1f, 1f, 1f, 1f);

    }

    public void KnockBackCooldown()
    {

    }

public void GameStatusScriptPassFloats()
{
    
                // Current HP and MP go to both PlayerHealthPoints/PlayerMagicPoints and
                // playerHP/playerMP. LoadedData reads the first pair, and Update rereads them
                // while LoadData is 1.
                GameStatusScript.PlayerHealthPoints = PlayerActualHP;
                GameStatusScript.PlayerMagicPoints = PlayerActualMP;
                GameStatusScript.PlayerDef = PlayerDef;
                GameStatusScript.PlayerAtk = PlayerAtk;
                GameStatusScript.PlayerLucky = PlayerLucky;
                GameStatusScript.PlayerJumpSpeed = PlayerJumpSpeed;
                GameStatusScript.PlayerSpeed = PlayerSpeed;

                GameStatusScript.Cuero = Cuero;
                GameStatusScript.Cañamo = Cañamo;
		        GameStatusScript.PiedraLunar = PiedraLunar;
		        GameStatusScript.Crystal = Crystal;
		        GameStatusScript.Metal = Metal;
		        GameStatusScript.Vidrio = Vidrio;
		        GameStatusScript.CueroBlanco = CueroBlanco;
		        GameStatusScript.Hierbas = Hierbas;
		        GameStatusScript.Fuel = Fuel;
		        GameStatusScript.Mineral = Mineral;
		        GameStatusScript.MechanicalParts = MechanicalParts;
                GameStatusScript.MedPack = MedPack;
                GameStatusScript.MPItem = MPItem;

                // Only these four equipment flags are saved. Helmet1, PetoA, Belt1, Boots and
                // Weapon are not written, and neither are the Total stats that LoadedData reads.
                GameStatusScript.Helmet2 = Helmet2;
                GameStatusScript.Helmet3 = Helmet3;
                GameStatusScript.PetoB = PetoB;
                GameStatusScript.Belt2 = Belt2;

                GameStatusScript.Helmet1Upgrade = Helmet1Upgrade;
                GameStatusScript.Helmet2Upgrade = Helmet2Upgrade;
                GameStatusScript.Helmet3Upgrade = Helmet3Upgrade;
                GameStatusScript.PetoAUpgrade = PetoAUpgrade;
		        GameStatusScript.PetoBUpgrade = PetoBUpgrade;
		        GameStatusScript.Belt1Upgrade = Belt1Upgrade;
		        GameStatusScript.Belt2Upgrade = Belt2Upgrade;
		        GameStatusScript.BootsUpgrade = BootsUpgrade;
		        GameStatusScript.WeaponUpgrade = WeaponUpgrade;

		        GameStatusScript.HelmetSelected = HelmetSelected;
		        GameStatusScript.PetoSelected = PetoSelected;
		        GameStatusScript.BeltSelected = BeltSelected;
                GameStatusScript.BootsSelected = BootsSelected;
		        GameStatusScript.WeaponSelected = WeaponSelected;
                GameStatusScript.playerHP = PlayerActualHP;
                GameStatusScript.playerMP = PlayerActualMP;
                GameStatusScript.playerMaxHP = PlayerMaxHP;
                GameStatusScript.playerMaxMP = PlayerMaxMP;

                GameStatusScript.SuitA = SuitA;
                GameStatusScript.SuitAUse = SuitAUse;

                // Saves the spaceship statics along with the player, and LoadedData restores them.
                GameStatusScript.SpaceShipHP = SpaceShipController.HP;
                GameStatusScript.SpaceShipFuel = SpaceShipController.Fuel;
                            
                // Clears the request so Update does not save again on the next frame.
                SavePassFloat = 0;

}

void LoadedData()
{
                // Reads every saved field back from GameStatusScript. The suit check at the end
                // then replaces the loaded maxima.
                PlayerActualHP = GameStatusScript.PlayerHealthPoints;
                PlayerActualMP = GameStatusScript.PlayerMagicPoints;
                PlayerMaxHP = GameStatusScript.playerMaxHP;
                PlayerMaxMP = GameStatusScript.playerMaxMP;
                PlayerDef = GameStatusScript.PlayerDef;
                PlayerAtk = GameStatusScript.PlayerAtk;
                PlayerLucky = GameStatusScript.PlayerLucky;
                PlayerJumpSpeed = GameStatusScript.PlayerJumpSpeed;
                PlayerSpeed = GameStatusScript.PlayerSpeed;


                TotalHP = GameStatusScript.PlayerTotalHP;
		        TotalMP = GameStatusScript.PlayerTotalMP;
		        TotalAtk = GameStatusScript.PlayerTotalAtk;
		        TotalDef = GameStatusScript.PlayerTotalDef;
		        TotalLucky = GameStatusScript.PlayerTotalLucky;
		        TotalJumpSpeed = GameStatusScript.PlayerTotalJumpSpeed;
		        TotalSpeed = GameStatusScript.PlayerTotalSpeed;

		        Cuero = GameStatusScript.Cuero;
                Cañamo = GameStatusScript.Cañamo;
		        PiedraLunar = GameStatusScript.PiedraLunar;
		        Crystal = GameStatusScript.Crystal;
		        Metal = GameStatusScript.Metal;
		        Vidrio = GameStatusScript.Vidrio;
		        CueroBlanco = GameStatusScript.CueroBlanco;
		        Hierbas = GameStatusScript.Hierbas;
		        Fuel = GameStatusScript.Fuel;
		        Mineral = GameStatusScript.Mineral;
		        MechanicalParts = GameStatusScript.MechanicalParts;
                MedPack = GameStatusScript.MedPack;
                MPItem = GameStatusScript.MPItem;

                Helmet2 = GameStatusScript.Helmet2;
                Helmet3 = GameStatusScript.Helmet3;
                PetoB = GameStatusScript.PetoB;
                Belt2 = GameStatusScript.Belt2;

                Helmet1Upgrade = GameStatusScript.Helmet1Upgrade;
                Helmet2Upgrade = GameStatusScript.Helmet2Upgrade;
                Helmet3Upgrade = GameStatusScript.Helmet3Upgrade;
                PetoAUpgrade = GameStatusScript.PetoAUpgrade;
		        PetoBUpgrade = GameStatusScript.PetoBUpgrade;
		        Belt1Upgrade = GameStatusScript.Belt1Upgrade;
		        Belt2Upgrade = GameStatusScript.Belt2Upgrade;
		        BootsUpgrade = GameStatusScript.BootsUpgrade;
		        WeaponUpgrade = GameStatusScript.WeaponUpgrade;

		        HelmetSelected = GameStatusScript.HelmetSelected;
		        PetoSelected = GameStatusScript.PetoSelected;
		        BeltSelected = GameStatusScript.BeltSelected;
                BootsSelected = GameStatusScript.BootsSelected;
		        WeaponSelected = GameStatusScript.WeaponSelected;

                SuitA = GameStatusScript.SuitA;
                SuitAUse = GameStatusScript.SuitAUse;

                // The suit decides the maxima. Without the suit they are 120 HP and 300 MP, and
                // with it 150 HP and 250 MP. Other SuitAUse values keep the saved maxima.
                // FixedUpdate later sets PlayerMaxHP again but leaves PlayerMaxMP as set here.
                if(SuitAUse==0)
                {
                    PlayerMaxHP = 120;
                    PlayerMaxMP = 300;
                }
                if(SuitAUse==1)
                {
                    PlayerMaxHP = 150;
                    PlayerMaxMP = 250;
                }

                SpaceShipController.HP = GameStatusScript.SpaceShipHP;
                SpaceShipController.Fuel = GameStatusScript.SpaceShipFuel;
                

}
}
