/*
 * Keeps the game's progress, player stats, collected items, defeated enemies and display options
 * in static float fields that any script can read and write across scene loads, and writes them to
 * disk. One instance outlives scene changes through DontDestroyOnLoad in Awake, and any duplicate
 * created by a later scene destroys itself. Every FixedUpdate copies the statics into matching
 * public instance fields. Then, if SaveGame is 1, it serializes a GameStatus built from this
 * component to save.json and clears the flag 0.1 s later. Settings buttons change the resolution
 * or full-screen mode, set SaveGame to 1 so the next fixed step saves, and start a 0.2 s button
 * cooldown. Another script can set ChangeScene to 2 to fade out and return to the main menu, and
 * RestartFloats zeroes most of the progress values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameStatusScript : MonoBehaviour {

    /// <summary>
    /// Holds the first instance whose Awake ran. Awake compares each new instance against it so
    /// that only one copy stays alive across scenes.
    /// </summary>
    static GameStatusScript gameStatusScript;

    ////////////////////////////////////////
    //VARIABLES QUE SE GUARDAN EN RAM
    //ESTE SCRIPT CONTROLA TODOS LOS SCRIPTS//
    //INFORMACIÓN DEL NIVEL, JUGADOR//
    //OPCIONES DE JUEGO, LENGUAJE, RESOLUCIÓN, SONIDO//
    //LUGAR DONDE SE GUARDA EL JUEGO
    //OBJETOS RECOLECTADOS. VIDAS DE LOS ENEMIGOS//


    //LAS VARIABLES SE INICIAN SOLO CUANDO ABREN EL JUEGO
    //SE UTILIZA EN LOS DIFERENTES NIVELES.
    //////////////////////////////////////////////

    //ATRIBUTOS  JUGADOR//
    public static float playerMP; //MP VIGENTE
    /// <summary>
    /// Source value for health. FixedUpdate copies it into PlayerHealthPoints,
    /// PlayerHealthPointsfloat and playerHPfloat every fixed step.
    /// </summary>
    public static float playerHP; //HP VIGENTE
    /// <summary>
    /// Copied to playerMaxMPfloat each fixed step. RestartFloats leaves this value and playerMaxHP
    /// untouched.
    /// </summary>
    public static float playerMaxMP;//MAXIMO DE MP
    public static float playerMaxHP;//MAXIMO DI PS
    /// <summary>
    /// A separate field from PlayerStage further down, which differs only in letter case. The two
    /// are mirrored into different instance fields.
    /// </summary>
    public static float playerStage;//SABE EN QUE STAGE ESTA, INDICA DONDE EMPIEZA A CARGAR
    public static float playerAttack;//LA CUANTO ATAQUE DA
    /// <summary>
    /// Not cleared by RestartFloats, unlike playerAttack.
    /// </summary>
    public static float playerMunition;//CUANTAS MUNICIONES TIENE


    /// <summary>
    /// The position pair is neither mirrored in FixedUpdate nor cleared by RestartFloats.
    /// </summary>
    public static float playerPositionX;//POSICIÓN EN X
    public static float playerPositionY;//POSICIÓN EN Y

    //ATRIBUTOS DEL NIVEL//
    public static float OnStage; //INDICA  ZONA SEGURA,PUEDE GUARDAR Y COMPRAR
    public static float MoveStages;//INDICA QUE PUEDE MOVERSE A OTRO CUARTO
    public static float UnlockGallery;//INDICA QUE YA POSEE EL STAGE A EN LA MEMORIA
    /// <summary>
    /// A separate field from CanLoad in the helper block, which differs only in case. canLoad goes
    /// to canLoadfloat and CanLoad goes to CanLoadfloat.
    /// </summary>
    public static float canLoad;//INDICA SI EL NIVEL TIENE UN GAME OVER O NO

    //new game//
    public static float NewGame;//al ser 1 se inicia un juego desde 0

    /// <summary>
    /// FixedUpdate overwrites this field from playerHP every fixed step, and PlayerMagicPoints from
    /// playerMP. A value written here by another script lasts at most until the next step.
    /// </summary>
    public static float PlayerHealthPoints;
    public static float PlayerMagicPoints;
    public static float PlayerDef;
    public static float PlayerAtk;
    public static float PlayerLucky;
    public static float PlayerJumpSpeed;
    public static float PlayerSpeed;
    
    /// <summary>
    /// The Total values are mirrored each step but are not zeroed by RestartFloats.
    /// </summary>
    public static float PlayerTotalHP;
    public static float PlayerTotalMP;
    public static float PlayerTotalDef;
    public static float PlayerTotalAtk;
    public static float PlayerTotalLucky;
    public static float PlayerTotalJumpSpeed;
    public static float PlayerTotalSpeed;

    //////ITEMS OBTENIDOS///////
    //MATERIALES PARA MEJORAS EN LA NAVE (CRAFTING)//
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
    //convertibles en recuperación de items usados//
    public static float MedPack;
    public static float MPItem;
    //////EQUIPMENTS//////
    public static float Helmet1;
    public static float Helmet2;
    public static float Helmet3;
    public static float PetoA;
    public static float PetoB;
    public static float Belt1;
    public static float Belt2;
    public static float Boots;
    public static float Weapon;
    //EQUIPMENTS SELECCIONADOS//////
    public static float HelmetSelected;
    public static float PetoSelected;
    public static float BeltSelected;
    public static float BootsSelected;
    public static float WeaponSelected;

    ////UPGRADES----------------------------------------
    public static float Helmet1Upgrade;
    public static float Helmet2Upgrade;
    public static float Helmet3Upgrade;
    public static float PetoAUpgrade;
    public static float PetoBUpgrade;
    public static float Belt1Upgrade;
    public static float Belt2Upgrade;
    public static float BootsUpgrade;
    public static float WeaponUpgrade;

    ////Opciones---------------------------------------
    public static float screenSize;
    /// <summary>
    /// Float twin of fullScreenBool, 1 when full screen and 0 when windowed. It exists so the mode
    /// can be saved as a number.
    /// </summary>
    public static float fullScreenOn;

    //ATRIBUTOS DE AYUDA/////////

    public static float CanLoad;
    public static float SpaceShipHP;
    public static float SpaceShipFuel;
    public static float CanRide;
    public static float PlayerSpawn;
    public static float PlayerStage;

    //ENEMIGOS MATADOS y NO VUELVEN A PARECER////
    public static float Enemy00;
    public static float Enemy00B;
    public static float Enemy01;
    public static float Enemy02;
    public static float Enemy03;
    public static float Enemy04;
    public static float Enemy05;
    public static float Enemy06;
    public static float Enemy06V3;
    public static float EnemyMecha;
    public static float ES3ToESpace;
    public static float ESpace03;

    ////ITEMS QUE YA FUERON USADOS Y NO VUELVEN A PARECER///
    //STAGE INTRO
    public static float BoxAPick;//BOX BOTIQUIN
    public static float BoxBPick;//BOX MUNICIONES
    public static float BoxCPick;
    public static float BoxDPick;
    public static float BoxEPick;
    public static float BoxFPick;
    public static float BoxGPick;
    public static float BoxHPick;
    //BOXES COOLDOWN
    public static float BoxACooldown;
    public static float BoxBCooldown;
    public static float BoxCCooldown;
    public static float BoxDCooldown;
    public static float BoxECooldown;
    public static float BoxFCooldown;
    public static float BoxGCooldown;
    public static float BoxHCooldown;

    //STAGE INTRO
    public static float ItemAStageIntroPick;
    public static float ItemBStageIntroPick;
    //CHEST COOLDOWN
    public static float ItemAStageIntroCooldown;
    public static float ItemBStageIntroCooldown;

    //STAGE A
    public static float ItemAStageAPick;
    public static float ItemBStageAPick;
    public static float ItemCStageAPick;
    public static float ItemDStageAPick;
    public static float ItemEStageAPick;
    public static float ItemFStageAPick;
    //CHEST COOLDOWN
    public static float ItemAStageACooldown;
    public static float ItemBStageACooldown;
    public static float ItemCStageACooldown;
    public static float ItemDStageACooldown;
    public static float ItemEStageACooldown;
    public static float ItemFStageACooldown;

    //STAGE E
    public static float ItemAStageEPick;
    public static float ItemBStageEPick;
    public static float ItemCStageEPick;

    //STAGE B
    //ROOM A
    public static float ItemARoomA;
    public static float ItemBRoomA;
    //ROOM B
    public static float ItemARoomB;
    public static float ItemBRoomB;
    public static float ItemCRoomB;
    public static float ItemDRoomB;
    public static float ItemERoomB;
    public static float ItemFRoomB;
    public static float ItemGRoomB;
    //ROOM C
    public static float ItemARoomC;
    public static float ItemBRoomC;
    public static float ItemCRoomC;
    public static float ItemDRoomC;
    public static float ItemERoomC;
    public static float ItemFRoomC;
    public static float ItemGRoomC;
    public static float ItemHRoomC;
    public static float ItemIRoomC;
    public static float ItemJRoomC;
    //ROOM D
    public static float ItemARoomD;
    public static float ItemBRoomD;
    public static float ItemCRoomD;
    public static float ItemDRoomD;
    public static float ItemERoomD;
    public static float ItemFRoomD;
    public static float ItemGRoomD;
    public static float ItemHRoomD;
    public static float ItemIRoomD;
    public static float ItemJRoomD;
    public static float ItemKRoomD;
    public static float ItemLRoomD;
    public static float ItemMRoomD;
    public static float ItemNRoomD;
    public static float ItemORoomD;
    public static float ItemPRoomD;
    //STAGE D
    //WAREHOUSE
    public static float ItemAWarehouse;
    public static float ItemBWarehouse;
    public static float ItemCWarehouse;
    public static float ItemDWarehouse;
    public static float ItemEWarehouse;
    public static float ItemFWarehouse;
    public static float ItemMPWarehouse;//PREMIO ESCONDIDO
    //OUTSIDE
    public static float ItemAWarehouseB;//munition
    //STAGE SEWER
    public static float ItemASewer;
    public static float ItemAStageLowerPick;
    public static float ItemAStageLowerCooldown;
    public static float ItemAStageLower;
    public static float MedPackStageLower; //medpack oculto 
    //SILO
    public static float ItemASilo;
    public static float ItemAStageSiloPick;
    public static float ItemBStageSiloPick;

    public static float ShipOnRide;
    
    //DIRECTION SPRITE
    public static float SpriteDirection;

    //ITEM TUBE
    public static float TextTube;

    //BOSSES AND LARGE ENEMIES, ITEMS///
    public static float BossWorm;
    public static float BossSlime;
    public static float BossVulge;
    public static float BossElecho;
    public static float BossMedusa;
    public static float Boss6;

    public static float KeyA;
    public static float KeyB;
    public static float KeyC;
    public static float KeyE;

    //CINEMATICA ENEMIGO, CAMARA DINAMICA//
    public static float CamZoom; //3=APAGADO, 2=B, 1=EN ACTIVO, 0=APAGADO

    //ACHIEVES//
    public static float MapAReaded;

    //ITEMS ARMOR//
    public static float SuitA;
    public static float SuitAUse;

    //ENEMY CINNEMATIC///
    public static float EnemyCinematic;

    //ITEM ROOM 06///
    public static float ItemRoom06;

    //MEDPACK CREADO
    public static float CreateMedPack;

    //ES3 ROOM
    public static float Room;


    /////////////////****************************

    public float playerHPfloat;
    public float playerMPfloat;
    public float playerMaxHPfloat;
    public float playerMaxMPfloat;
    public float playerStagefloat;
    public float playerAttackfloat;
    public float playerDefensefloat;
    public float playerMunitionfloat;
    public float playerPositionXfloat;
    public float playerPositionYfloat;

    public float OnStagefloat;
    public float MoveStagesfloat;
    public float unlockGalleryfloat;
    public float canLoadfloat;
    /// <summary>
    /// Save request flag. Any script sets it to 1, and FixedUpdate writes save.json while it equals
    /// exactly 1. SaveGameCooldown puts it back to 0.
    /// </summary>
    public static float SaveGame;
    public float SaveGamefloat;
    public static float Loaded;
    public float Loadedfloat;
    public float NewGamefloat;
    /// <summary>
    /// Cleared to 0 in Start, and its mirror is copied only there, not each step.
    /// </summary>
    public static float LoadData;

    public float PlayerHealthPointsfloat;
    public float PlayerMagicPointsfloat;
    public float PlayerDeffloat;
    public float PlayerAtkfloat;
    public float PlayerLuckyfloat;
    public float PlayerJumpSpeedfloat;
    public float PlayerSpeedfloat;
    
    public float PlayerTotalHPfloat;
    public float PlayerTotalMPfloat;
    public float PlayerTotalDeffloat;
    public float PlayerTotalAtkfloat;
    public float PlayerTotalLuckyfloat ;
    public float PlayerTotalJumpSpeedfloat;
    public float PlayerTotalSpeedfloat ;

    //items obtenidos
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
    public float Helmet1float;
    public float Helmet2float;
    public float Helmet3float;
    public float PetoAfloat;
    public float PetoBfloat;
    public float Belt1float;
    public float Belt2float;
    public float Bootsfloat;
    public float Weaponfloat;
    //equipment
    public float HelmetSelectedfloat;
    public float PetoSelectedfloat;
    public float BeltSelectedfloat;
    public float BootsSelectedfloat;
    public float WeaponSelectedfloat;
    //upgrades
    public float Helmet1Upgradefloat;
    public float Helmet2Upgradefloat;
    public float Helmet3Upgradefloat;
    public float PetoAUpgradefloat;
    public float PetoBUpgradefloat;
    public float Belt1Upgradefloat;
    public float Belt2Upgradefloat;
    public float BootsUpgradefloat;
    public float WeaponUpgradefloat;

    //Settings
    public float ButtonCooldown;
    public float screenSizefloat;
    public float fullScreenOnfloat;
    /// <summary>
    /// Passed as the full-screen argument of every Screen.SetResolution call, so picking a new size
    /// keeps the mode set by FullScreenOnVoid or FullScreenOffVoid.
    /// </summary>
    public static bool fullScreenBool;
    public bool fullScreenBoolfloat;
    /// <summary>
    /// highScreen receives the height and lenghtScreen the width passed to Screen.SetResolution.
    /// They hold the last size a button chose.
    /// </summary>
    public int highScreen;
    public int lenghtScreen;

    public float CanLoadfloat;
    public float SpaceShipHPfloat;
    public float SpaceShipFuelfloat;
    public float CanRidefloat;
    public float PlayerSpawnfloat;
    public float PlayerStagefloat;
    /// <summary>
    /// Copied into ActiveCamfloat only once, in Start, so later changes do not reach the mirror.
    /// </summary>
    public static float ActiveCam;
    public float ActiveCamfloat;

    //ENEMIES
    public float Enemy00float;
    public float Enemy00Bfloat;
    public float Enemy01float;
    public float Enemy02float;
    public float Enemy03float;
    public float Enemy04float;
    public float Enemy05float;
    public float Enemy06float;
    public float Enemy06V3float;
    public float EnemyMechafloat;
    public float ES3ToESpacefloat;
    public float ESpace03float;

    //INTRO
    public float BoxAPickfloat;
    public float BoxBPickfloat;
    public float BoxCPickfloat;
    public float BoxDPickfloat;
    public float BoxEPickfloat;
    public float BoxFPickfloat;
    public float BoxGPickfloat;
    public float BoxHPickfloat;

    public float BoxACooldownfloat;
    public float BoxBCooldownfloat;
    public float BoxCCooldownfloat;
    public float BoxDCooldownfloat;
    public float BoxECooldownfloat;
    public float BoxFCooldownfloat;
    public float BoxGCooldownfloat;
    public float BoxHCooldownfloat;

    public float ItemAStageIntroPickfloat;
    public float ItemBStageIntroPickfloat;
    public float ItemAStageIntroCooldownfloat;
    public float ItemBStageIntroCooldownfloat;

    //STAGE A
    public float ItemAStageAPickfloat;
    public float ItemBStageAPickfloat;
    public float ItemCStageAPickfloat;
    public float ItemDStageAPickfloat;
    public float ItemEStageAPickfloat;
    public float ItemFStageAPickfloat;

    //COOLDOWN
    public float ItemAStageACooldownfloat;
    public float ItemBStageACooldownfloat;
    public float ItemCStageACooldownfloat;
    public float ItemDStageACooldownfloat;
    public float ItemEStageACooldownfloat;
    public float ItemFStageACooldownfloat;

    //STAGE E
    public float ItemAStageEPickfloat;
    public float ItemBStageEPickfloat;
    public float ItemCStageEPickfloat;

    //ROOM A
    public float ItemARoomAfloat;
    public float ItemBRoomAfloat;
    //ROOM B
    public float ItemARoomBfloat;
    public float ItemBRoomBfloat;
    public float ItemCRoomBfloat;
    public float ItemDRoomBfloat;
    public float ItemERoomBfloat;
    public float ItemFRoomBfloat;
    public float ItemGRoomBfloat;
    //ROOM C
    public float ItemARoomCfloat;
    public float ItemBRoomCfloat;
    public float ItemCRoomCfloat;
    public float ItemDRoomCfloat;
    public float ItemERoomCfloat;
    public float ItemFRoomCfloat;
    public float ItemGRoomCfloat;
    public float ItemHRoomCfloat;
    public float ItemIRoomCfloat;
    public float ItemJRoomCfloat;
    //ROOM D
    public float ItemARoomDfloat;
    public float ItemBRoomDfloat;
    public float ItemCRoomDfloat;
    public float ItemDRoomDfloat;
    public float ItemERoomDfloat;
    public float ItemFRoomDfloat;
    public float ItemGRoomDfloat;
    public float ItemHRoomDfloat;
    public float ItemIRoomDfloat;
    public float ItemJRoomDfloat;
    public float ItemKRoomDfloat;
    public float ItemLRoomDfloat;
    public float ItemMRoomDfloat;
    public float ItemNRoomDfloat;
    public float ItemORoomDfloat;
    public float ItemPRoomDfloat;

    public float ItemAWarehousefloat;
    public float ItemBWarehousefloat;
    public float ItemCWarehousefloat;
    public float ItemDWarehousefloat;
    public float ItemEWarehousefloat;
    public float ItemFWarehousefloat;
    public float ItemMPWarehousefloat;
    public float ItemAWarehouseBfloat;
    //stage s
    public float ItemASewerfloat;
    public float ItemAStageLowerPickfloat;
    public float ItemAStageLowerCooldownfloat;

    public float ItemAStageLowerfloat;
    //STAGE F
    //SILO
    public float ItemASilofloat;
    public float ItemAStageSiloPickfloat;
    public float ItemBStageSiloPickfloat;
    public float ItemCStageSiloPickfloat;

    public float MedPackStageLowerfloat;
    public float ShipOnRidefloat;
    public float SpriteDirectionfloat;

    //ITEM TUBE
    public float TextTubefloat;

    //LARGE ENEMY KILL, BOSSES
    public float BossWormfloat;
    public float BossSlimefloat;
    public float BossVulgefloat;
    public float BossElechofloat;
    public float BossMedusafloat;
    public float Boss6float;

    public float KeyAfloat;
    public float KeyBfloat;
    public float KeyCfloat;
    public float KeyEfloat;
    public float CamZoomfloat ;
    //ON PRESS LOAD
    public float LoadDatafloat;

    public float MapAReadedfloat ;

    public float SuitAfloat;
    public float SuitAUsefloat;
    public float EnemyCinematicfloat;

    //ITEM ROOM 06///
    public float ItemRoom06float;

    //SONIDITOS//
    public AudioSource audioSource;
    public AudioClip MelodyStage;
    public float CanPlaySound;

    public float CreateMedPackfloat;

    public float Roomfloat;


    /////////
    public static float ChangeScene;

    /// <summary>
    /// Singleton guard that runs before any Start.
    /// </summary>
    void Awake()
    {
        // For the first instance this check assigns it, so the next check passes and the object is
        // kept across scene loads.
        if (gameStatusScript == null)
        {
            gameStatusScript = this;
            DontDestroyOnLoad(gameObject);
        }
        // A later instance skips the first branch and is destroyed here. Unity defers Destroy, so
        // the rest of Awake still runs on the duplicate.
        if (gameStatusScript != this)
        {
            Destroy(gameObject);

        }
        CanPlaySound = 0;
    }

    // Start is called before the first frame update
    void Start()
    {
        // For the surviving instance Start runs once, so these resets happen on its first frame
        // and not on each later scene load.
        ChangeScene = 0;
        LoadData = 0f;
        LoadDatafloat = LoadData;

        ActiveCamfloat = ActiveCam;
        ButtonCooldown = 0;

        // Also copied in FixedUpdate. This early copy fills the mirror before the first fixed
        // step.
        SpriteDirectionfloat = SpriteDirection;
    }

    void FixedUpdate()
    {
        // Only the exact value 2 starts the transition. Setting ChangeScene to 1 straight away
        // keeps later fixed steps from starting a second coroutine while the first is waiting.
        if (ChangeScene == 2)
        {
            StartCoroutine(ToMenuVoid());
            ChangeScene = 1;
        }

        // Each assignment below copies a static into its instance mirror. A static that is not
        // listed keeps a stale or default mirror, and so, as far as GameStatus reads the mirrors,
        // it does not reach the saved file.
        CanLoadfloat = CanLoad;

        // Health and magic feed several fields at once. Both the Points statics and their float
        // mirrors end up equal to playerHP and playerMP.
        PlayerHealthPoints = playerHP;
        PlayerHealthPointsfloat = playerHP;

        playerMaxHPfloat = playerMaxHP;
        playerMaxMPfloat = playerMaxMP;

        PlayerMagicPoints = playerMP;
        PlayerMagicPointsfloat = playerMP;

        playerMPfloat = playerMP;
        playerHPfloat = playerHP;

        playerMunitionfloat = playerMunition;
        playerAttackfloat = playerAttack;
        unlockGalleryfloat = UnlockGallery;

        OnStagefloat = OnStage;
        MoveStagesfloat = MoveStages;
        canLoadfloat = canLoad;


        PlayerDeffloat = PlayerDef;
        PlayerAtkfloat = PlayerAtk;
        PlayerLuckyfloat = PlayerLucky;
        PlayerJumpSpeedfloat = PlayerJumpSpeed;
        PlayerSpeedfloat = PlayerSpeed;
        
        PlayerTotalHPfloat = PlayerTotalHP;
        PlayerTotalMPfloat = PlayerTotalMP;
        PlayerTotalDeffloat = PlayerTotalDef;
        PlayerTotalAtkfloat = PlayerTotalAtk;
        PlayerTotalLuckyfloat = PlayerTotalLucky;
        PlayerTotalJumpSpeedfloat = PlayerTotalJumpSpeed;
        PlayerTotalSpeedfloat = PlayerTotalSpeed;

        Cuerofloat = Cuero ;
        Cañamofloat = Cañamo ;
        PiedraLunarfloat = PiedraLunar ;
        Crystalfloat = Crystal ;
        Metalfloat = Metal ;
        Vidriofloat = Vidrio ;
        CueroBlancofloat = CueroBlanco;
        Hierbasfloat = Hierbas;
        Fuelfloat = Fuel;
        Mineralfloat = Mineral;
        MechanicalPartsfloat = MechanicalParts;
        Helmet1float = Helmet1;
        Helmet2float = Helmet2;
        Helmet3float = Helmet3;
        PetoAfloat = PetoA;
        PetoBfloat = PetoB ;
        Belt1float = Belt1;
        Belt2float = Belt2;
        Bootsfloat = Boots ;
        Weaponfloat = Weapon;

        HelmetSelectedfloat = HelmetSelected;
        PetoSelectedfloat = PetoSelected;
        BeltSelectedfloat = BeltSelected;
        BootsSelectedfloat = BootsSelected;
        WeaponSelectedfloat = WeaponSelected;

        Helmet1Upgradefloat = Helmet1Upgrade;
        Helmet2Upgradefloat = Helmet2Upgrade;
        Helmet3Upgradefloat = Helmet3Upgrade;
        PetoAUpgradefloat = PetoAUpgrade;
        PetoBUpgradefloat = PetoBUpgrade;
        Belt1Upgradefloat = Belt1Upgrade;
        Belt2Upgradefloat = Belt2Upgrade;
        BootsUpgradefloat = BootsUpgrade;
        WeaponUpgradefloat = WeaponUpgrade;


        // Mirrors the display choice so it is saved alongside progress. The screen itself is
        // changed only by the settings buttons.
        screenSizefloat = screenSize;
        fullScreenOnfloat = fullScreenOn;
        fullScreenBoolfloat = fullScreenBool;

        SpaceShipHPfloat = SpaceShipHP;
        SpaceShipFuelfloat = SpaceShipFuel;
        CanRidefloat = CanRide;
        PlayerSpawnfloat = PlayerSpawn ;
        PlayerStagefloat = PlayerStage ;

        ShipOnRidefloat = ShipOnRide;

        SpriteDirectionfloat = SpriteDirection;

        MapAReadedfloat = MapAReaded;

        SaveGamefloat = SaveGame;

        NewGamefloat = NewGame;

        Enemy00float = Enemy00;
        Enemy00Bfloat = Enemy00B;
        Enemy01float = Enemy01 ;
        Enemy02float = Enemy02;
        Enemy03float = Enemy03;
        Enemy04float = Enemy04;
        Enemy05float = Enemy05;
        Enemy06float = Enemy06;
        Enemy06V3float = Enemy06V3;
        EnemyMechafloat = EnemyMecha;
        ES3ToESpacefloat = ES3ToESpace;
        ESpace03float = ESpace03;

        BoxAPickfloat = BoxAPick;
        BoxBPickfloat = BoxBPick;
        BoxCPickfloat = BoxCPick;
        BoxDPickfloat = BoxDPick;
        BoxEPickfloat = BoxEPick;
        BoxFPickfloat = BoxFPick;
        BoxGPickfloat = BoxGPick;
        BoxHPickfloat = BoxHPick;

        ItemAStageIntroPickfloat = ItemAStageIntroPick;
        ItemBStageIntroPickfloat = ItemBStageIntroPick;
        ItemAStageIntroCooldownfloat = ItemAStageIntroCooldown;
        ItemBStageIntroCooldownfloat = ItemBStageIntroCooldown;

        ItemAStageAPickfloat = ItemAStageAPick;
        ItemBStageAPickfloat = ItemBStageAPick;
        ItemCStageAPickfloat = ItemCStageAPick;
        ItemDStageAPickfloat = ItemDStageAPick;
        ItemEStageAPickfloat = ItemEStageAPick;
        ItemFStageAPickfloat = ItemFStageAPick;

        ItemAStageACooldownfloat = ItemAStageACooldown;
        ItemBStageACooldownfloat = ItemBStageACooldown;
        ItemCStageACooldownfloat = ItemCStageACooldown;
        ItemDStageACooldownfloat = ItemDStageACooldown;
        ItemEStageACooldownfloat = ItemEStageACooldown;
        ItemFStageACooldownfloat = ItemFStageACooldown;

        ItemAStageEPickfloat = ItemAStageEPick;
        ItemBStageEPickfloat = ItemBStageEPick;
        ItemCStageEPickfloat = ItemCStageEPick;

        ItemARoomAfloat = ItemARoomA;
        ItemBRoomAfloat = ItemBRoomA;
        ItemARoomBfloat = ItemARoomB;
        ItemBRoomBfloat = ItemBRoomB;
        ItemCRoomBfloat = ItemCRoomB;
        ItemDRoomBfloat = ItemDRoomB;
        ItemERoomBfloat = ItemERoomB;
        ItemFRoomBfloat = ItemFRoomB;
        ItemGRoomBfloat = ItemGRoomB;

        ItemARoomCfloat = ItemARoomC;
        ItemBRoomCfloat = ItemBRoomC;
        ItemCRoomCfloat = ItemCRoomC;
        ItemDRoomCfloat = ItemDRoomC;
        ItemERoomCfloat = ItemERoomC;
        ItemFRoomCfloat = ItemFRoomC;
        ItemGRoomCfloat = ItemGRoomC;
        ItemHRoomCfloat = ItemHRoomC;
        ItemIRoomCfloat = ItemIRoomC;
        ItemJRoomCfloat = ItemJRoomC;

        ItemARoomDfloat = ItemARoomD;
        ItemBRoomDfloat = ItemBRoomD;
        ItemCRoomDfloat = ItemCRoomD;
        ItemDRoomDfloat = ItemDRoomD;
        ItemERoomDfloat = ItemERoomD;
        ItemFRoomDfloat = ItemFRoomD;
        ItemGRoomDfloat = ItemGRoomD;
        ItemHRoomDfloat = ItemHRoomD;
        ItemIRoomDfloat = ItemIRoomD;
        ItemJRoomDfloat = ItemJRoomD;
        ItemKRoomDfloat = ItemKRoomD;
        ItemLRoomDfloat = ItemLRoomD;
        ItemMRoomDfloat = ItemMRoomD;
        ItemNRoomDfloat = ItemNRoomD;
        ItemORoomDfloat = ItemORoomD;
        ItemPRoomDfloat = ItemPRoomD;

       

        ItemAWarehousefloat = ItemAWarehouse;
        ItemBWarehousefloat = ItemBWarehouse;
        ItemCWarehousefloat = ItemCWarehouse;
        ItemDWarehousefloat = ItemDWarehouse;
        ItemEWarehousefloat = ItemEWarehouse;
        ItemFWarehousefloat = ItemFWarehouse;
        ItemMPWarehousefloat = ItemMPWarehouse;
        ItemAWarehouseBfloat = ItemAWarehouseB;
        ItemASewerfloat = ItemASewer;
        ItemAStageLowerPickfloat = ItemAStageLowerPick;
        ItemAStageLowerfloat = ItemAStageLower;
        ItemASilofloat = ItemASilo;
        ItemAStageSiloPickfloat = ItemAStageSiloPick;
        ItemBStageSiloPickfloat = ItemBStageSiloPick;

        MedPackStageLowerfloat = MedPackStageLower;
        TextTubefloat = TextTube;

        BossWormfloat = BossWorm;
        BossSlimefloat = BossSlime;
        BossVulgefloat = BossVulge;
        BossElechofloat = BossElecho;
        BossMedusafloat = BossMedusa;
        Boss6float = Boss6;

        KeyAfloat = KeyA;
        KeyBfloat = KeyB;
        KeyCfloat = KeyC;
        KeyEfloat = KeyE;

        SuitAfloat = SuitA;
        SuitAUsefloat = SuitAUse;
        EnemyCinematicfloat = EnemyCinematic;
        ItemRoom06float = ItemRoom06;
        CamZoomfloat = CamZoom;
        CreateMedPackfloat = CreateMedPack;
        MedPackfloat = MedPack;
        MPItemfloat = MPItem;

        Roomfloat = Room;

        // The check comes after all the copies so the file reflects this step's values.
        if (SaveGame == 1)
        {
            // Overwrites save.json in Application.persistentDataPath with the JSON of a new
            // GameStatus built from this component. If the write throws, the next line is skipped,
            // SaveGame stays 1 and the next fixed step tries again.
            System.IO.File.WriteAllText(System.IO.Path.Combine(Application.persistentDataPath, "save.json"), JsonUtility.ToJson(new GameStatus(this)));
            // The method is looked up by name, so renaming SaveGameCooldown breaks the reset.
            // SaveGame stays 1 for 0.1 s, so every fixed step in that time writes the file again
            // and schedules another reset. At a 0.02 s fixed step that is about five writes.
            Invoke("SaveGameCooldown",0.1f);
        }
    }
    /// <summary>
    /// Replaces any clip already on audioSource and starts MelodyStage. Setting loop after Play
    /// still makes the current playback repeat.
    /// </summary>
    public void PlayMelodyVoid()
    {
        audioSource.clip = MelodyStage;
        audioSource.Play();
        audioSource.loop = true;
    }

    public void LoadingScreenAtributes()
    {
        
    }

    /// <summary>
    /// Loads the scene named StageA by name, so a scene with that exact name must be in the build.
    /// </summary>
    public void LoadSceneVoid()
    {
        SceneManager.LoadScene("StageA");
    }

    /// <summary>
    /// Sets 1360x768 and code 1, then asks the next fixed step to save. Unlike ScreenSizeD, it does
    /// not check ButtonCooldown before acting.
    /// </summary>
    public void ScreenSizeA()
    {
        lenghtScreen = 1360;
        highScreen = 768;

        screenSize = 1;
        Screen.SetResolution(lenghtScreen, highScreen, fullScreenBool);
        ButtonCooldown = 1f;
        StartCoroutine(ButtonCooldownVoid());

        SaveGame = 1;
    }
    /// <summary>
    /// Same steps as ScreenSizeA for 1280x720 with code 2.
    /// </summary>
    public void ScreenSizeB()
    {
        lenghtScreen = 1280;
        highScreen = 720;

        Screen.SetResolution(lenghtScreen, highScreen, fullScreenBool);
        screenSize = 2;
        ButtonCooldown = 1f;
        StartCoroutine(ButtonCooldownVoid());

        SaveGame = 1;
    }
    /// <summary>
    /// Same steps as ScreenSizeA for 800x600 with code 3.
    /// </summary>
    public void ScreenSizeC()
    {
        lenghtScreen = 800;
        highScreen = 600;

        screenSize = 3;
        Screen.SetResolution(lenghtScreen, highScreen, fullScreenBool);
        ButtonCooldown = 1f;
        StartCoroutine(ButtonCooldownVoid());

        SaveGame = 1;
    }
    /// <summary>
    /// Acts only when no button cooldown is running. A second click within 0.2 s is ignored and
    /// does not request a save.
    /// </summary>
    public void ScreenSizeD()
    {
        if (ButtonCooldown == 0)
        {
            lenghtScreen = 1024;
            highScreen = 768;

            screenSize = 4;
            Screen.SetResolution(lenghtScreen, highScreen, fullScreenBool);
            ButtonCooldown = 1f;
            StartCoroutine(ButtonCooldownVoid());

            SaveGame = 1;
        }
    }
    /// <summary>
    /// Sets the live window mode and fullScreenBool, so later resolution changes stay full screen.
    /// fullScreenOn records 1 for the save file.
    /// </summary>
    public void FullScreenOnVoid()
    {
        Screen.fullScreen = true;
        fullScreenBool = true;
        fullScreenOn = 1;
        ButtonCooldown = 1f;
        StartCoroutine(ButtonCooldownVoid());

        SaveGame = 1;
    }
    /// <summary>
    /// Mirror of FullScreenOnVoid that switches to windowed mode and records 0.
    /// </summary>
    public void FullScreenOffVoid()
    {
        Screen.fullScreen = false;
        fullScreenBool = false;
        fullScreenOn = 0;
        ButtonCooldown = 1f;
        StartCoroutine(ButtonCooldownVoid());

        SaveGame = 1;
    }

    public void FullScreenVoid()
    {
       
    }

    /// <summary>
    /// Called by ToMenuVoid at the end of its waits. It loads the scene named MainMenu by name.
    /// </summary>
    public void ChangeSceneVoid()
    {
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Holds ButtonCooldown at 1 for 0.2 s. If two coroutines overlap, the earlier one sets 0
    /// first, so the cooldown ends 0.2 s after the first click, not the last.
    /// </summary>
    IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1;
        yield return new WaitForSeconds(0.2f);
        ButtonCooldown = 0;
    }
    /// <summary>
    /// Raises TransitionController.ExitPanel for 0.1 s, clears ChangeScene, then waits another 1.5
    /// s and loads the main menu, about 1.6 s after the request.
    /// </summary>
    IEnumerator ToMenuVoid()
    {
        TransitionController.ExitPanel = 1;
        yield return new WaitForSeconds(0.1f);
        TransitionController.ExitPanel = 0;

        // Reset here rather than at the end. FixedUpdate acts only on the value 2, so 0 does not
        // start the coroutine again during the 1.5 s wait.
        ChangeScene = 0;
        yield return new WaitForSeconds(1.5f);
        ChangeSceneVoid();
    }


    void NewGameCooldown()
    {
        NewGame = 0;
    }

    /// <summary>
    /// Target of the named Invoke in FixedUpdate. It ends the repeated saving by setting the flag
    /// to 0.
    /// </summary>
    void SaveGameCooldown()
    {
        SaveGame = 0;
    }


    /// <summary>
    /// Zeroes most statics for a fresh start, but does not set SaveGame, so nothing is written
    /// until some code requests a save. Left unchanged are playerMunition, the max HP and MP, the
    /// positions, the Points and Total stats, MedPack, MPItem, NewGame, CanLoad, CanRide,
    /// ShipOnRide, SpriteDirection and every cooldown field. The instance mirrors follow on the
    /// next fixed step.
    /// </summary>
    public void RestartFloats()
    {
        playerHP = 0;
        playerMP = 0;      
        playerStage = 0;
        playerAttack = 0;

        OnStage = 0;
        MoveStages = 0;
        UnlockGallery = 0;
        canLoad = 0;


        PlayerDef = 0;
        PlayerAtk = 0;
        PlayerLucky = 0;
        PlayerJumpSpeed = 0;
        PlayerSpeed = 0;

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
        MechanicalParts = 0;

        Helmet1 = 0;
        Helmet2 = 0;
        Helmet3 = 0;
        PetoA = 0;
        PetoB = 0;
        Belt1 = 0;
        Belt2 = 0;
        Boots = 0;
        Weapon = 0;

        HelmetSelected = 0;
        PetoSelected = 0;
        BeltSelected = 0;
        BootsSelected = 0;
        WeaponSelected = 0;

        Helmet1Upgrade = 0;
        Helmet2Upgrade = 0;
        Helmet3Upgrade = 0;
        PetoAUpgrade = 0;
        PetoBUpgrade = 0;
        Belt1Upgrade = 0;
        Belt2Upgrade = 0;
        BootsUpgrade = 0;
        WeaponUpgrade = 0;

        // Only the saved display codes are cleared. No SetResolution call is made, so the window
        // keeps its current size and mode until a settings button runs.
        screenSize = 0;
        fullScreenOn = 0;

        // The ship's HP and fuel drop to 0 here, while CanRide and ShipOnRide keep their values.
        SpaceShipHP = 0;
        SpaceShipFuel = 0;

        PlayerSpawn = 0;
        PlayerStage = 0;

        Enemy00 = 0;
        Enemy00B = 0;
        Enemy01 = 0;
        Enemy02 = 0;
        Enemy03 = 0;
        Enemy04 = 0;
        Enemy05 = 0;
        Enemy06 = 0;
        Enemy06V3 = 0;
        EnemyMecha = 0;
        ES3ToESpace = 0;
        ESpace03 = 0;

        BoxAPick = 0;
        BoxBPick = 0;
        BoxCPick = 0;
        BoxDPick = 0;
        BoxEPick = 0;
        BoxFPick = 0;
        BoxGPick = 0;
        BoxHPick = 0;

        ItemAStageIntroPick = 0;
        ItemBStageIntroPick = 0;

        ItemAStageAPick= 0;
        ItemBStageAPick= 0;
        ItemCStageAPick= 0;
        ItemDStageAPick= 0;
        ItemEStageAPick= 0;
        ItemFStageAPick= 0;
        ItemAStageEPick= 0;
        ItemBStageEPick= 0;
        ItemCStageEPick= 0;


        ItemARoomA= 0;
        ItemBRoomA= 0;


        ItemARoomB= 0;
        ItemBRoomB= 0;
        ItemCRoomB= 0;
        ItemDRoomB= 0;
        ItemERoomB= 0;
        ItemFRoomB= 0;
        ItemGRoomB= 0;


        ItemARoomC= 0;
        ItemBRoomC= 0;
        ItemCRoomC= 0;
        ItemDRoomC= 0;
        ItemERoomC= 0;
        ItemFRoomC= 0;
        ItemGRoomC= 0;
        ItemHRoomC= 0;
        ItemIRoomC= 0;
        ItemJRoomC= 0;


        ItemARoomD= 0;
        ItemBRoomD= 0;
        ItemCRoomD= 0;
        ItemDRoomD= 0;
        ItemERoomD= 0;
        ItemFRoomD= 0;
        ItemGRoomD= 0;
        ItemHRoomD= 0;
        ItemIRoomD= 0;
        ItemJRoomD= 0;
        ItemKRoomD= 0;
        ItemLRoomD= 0;
        ItemMRoomD= 0;
        ItemNRoomD= 0;
        ItemORoomD= 0;
        ItemPRoomD= 0;

        ItemAWarehouse= 0;
        ItemBWarehouse= 0;
        ItemCWarehouse= 0;
        ItemDWarehouse= 0;
        ItemEWarehouse= 0;
        ItemFWarehouse= 0;
        ItemMPWarehouse= 0;

        ItemAWarehouseB= 0;
        ItemASewer= 0;
        ItemAStageLowerPick= 0;
        ItemAStageLower= 0;

        ItemASilo= 0;
        ItemAStageSiloPick= 0;
        ItemBStageSiloPick= 0;

        MedPackStageLower= 0;

        

        TextTube= 0;
        BossWorm= 0;
        BossSlime= 0;
        BossVulge= 0;
        BossElecho= 0;
        BossMedusa= 0;
        Boss6= 0;

        KeyA= 0;
        KeyB= 0;
        KeyC= 0;
        KeyE= 0;

        // Per its own legend, 0 means off, so the dynamic camera is left inactive.
        CamZoom= 0;
        MapAReaded= 0;
        SuitA= 0;
        SuitAUse= 0;
        EnemyCinematic= 0;
        ItemRoom06= 0;
        CreateMedPack= 0;

        // The last value cleared. Its mirror Roomfloat updates on the next fixed step like the
        // others.
        Room = 0;
    }
}
