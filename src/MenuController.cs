/*
 * Handles the main menu buttons. Starting a new game writes the opening stats into the static
 * GameStatusScript fields, zeroes the progress flags, and loads the "Stage0" scene 1.5 seconds
 * later. Quitting ends the application. The mineral pickup scripts read GameStatusScript and treat
 * a zero flag as "not yet taken", so the reset here is what makes their pickups available again in
 * a new run.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{


    public AudioSource audioSource;
    public AudioClip soundCantSelect;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Public so a UI button can call it. HP and MP start equal to their maxima (120 and 300), so a
    /// new run begins at full health and MP.
    /// </summary>
    public void NewGameButton()
    {

        GameStatusScript.PlayerSpawn = 0;
        TransitionController.ExitPanel = 1;
        GameStatusScript.SpaceShipHP = 230;
        GameStatusScript.SpaceShipFuel = 20;
        GameStatusScript.CanRide = 1;

        GameStatusScript.playerHP = 120;
        GameStatusScript.playerMP = 300;

        GameStatusScript.playerMaxHP = 120;
        GameStatusScript.playerMaxMP = 300;

        GameStatusScript.MedPack = 5;
        GameStatusScript.MPItem = 3;

        // Invoke only schedules the call, so RestartFloatVoid below runs in this same frame and
        // every flag is already zero when the scene loads 1.5 seconds later. The method is looked
        // up by its string name, so renaming LoadSceneVoid without changing this string stops the
        // load.
        Invoke("LoadSceneVoid", 1.5f);
        RestartFloatVoid();

    }

    public void ExitButton()
    {
        // Application.Quit only closes a built player; it does nothing while running in the
        // Editor.
        Application.Quit();

    }


    public void LoadSceneVoid()
    {
        // Loads by scene name, so a scene named exactly "Stage0" must be in the build's scene
        // list.
        SceneManager.LoadScene("Stage0");

    }


    /// <summary>
    /// Sets each listed GameStatusScript counter to 0. Every mineral controller tests its own flag
    /// for 0 before offering its pickup, so a flag left out of this list would stay spent in the
    /// new game.
    /// </summary>
    public void RestartFloatVoid()
    {
        //Enemy
        GameStatusScript.Enemy00 = 0;
        GameStatusScript.Enemy01 = 0;
        GameStatusScript.Enemy02 = 0;
        GameStatusScript.Enemy03 = 0;
        GameStatusScript.Enemy04 = 0;
        GameStatusScript.Enemy05 = 0;
        GameStatusScript.Enemy06 = 0;
        GameStatusScript.EnemyMecha = 0;
        GameStatusScript.ES3ToESpace = 0;
        GameStatusScript.ESpace03 = 0;



        //Box
        GameStatusScript.BoxAPick = 0;
        GameStatusScript.BoxBPick = 0;
        GameStatusScript.BoxCPick = 0;
        GameStatusScript.BoxDPick = 0;
        GameStatusScript.BoxEPick = 0;
        GameStatusScript.BoxFPick = 0;
        GameStatusScript.BoxGPick = 0;
        GameStatusScript.BoxHPick = 0;

        //ItemStage
        GameStatusScript.ItemAStageIntroPick = 0;
        GameStatusScript.ItemBStageIntroPick = 0;
        GameStatusScript.ItemAStageAPick = 0;
        GameStatusScript.ItemBStageAPick = 0;
        GameStatusScript.ItemCStageAPick = 0;
        GameStatusScript.ItemDStageAPick = 0;
        GameStatusScript.ItemEStageAPick = 0;
        GameStatusScript.ItemFStageAPick = 0;
        GameStatusScript.ItemAStageEPick = 0;
        GameStatusScript.ItemBStageEPick = 0;
        GameStatusScript.ItemCStageEPick = 0;
        GameStatusScript.ItemARoomA = 0;
        GameStatusScript.ItemBRoomA = 0;
        GameStatusScript.ItemARoomB = 0;
        GameStatusScript.ItemBRoomB = 0;
        GameStatusScript.ItemCRoomB = 0;
        GameStatusScript.ItemDRoomB = 0;
        GameStatusScript.ItemERoomB = 0;
        GameStatusScript.ItemFRoomB = 0;
        GameStatusScript.ItemGRoomB = 0;
        GameStatusScript.ItemARoomC = 0;
        GameStatusScript.ItemBRoomC = 0;
        GameStatusScript.ItemCRoomC = 0;
        GameStatusScript.ItemDRoomC = 0;
        GameStatusScript.ItemERoomC = 0;
        GameStatusScript.ItemFRoomC = 0;
        GameStatusScript.ItemGRoomC = 0;
        GameStatusScript.ItemHRoomC = 0;
        GameStatusScript.ItemIRoomC = 0;
        GameStatusScript.ItemJRoomC = 0;
        GameStatusScript.ItemARoomD = 0;
        GameStatusScript.ItemBRoomD = 0;
        GameStatusScript.ItemCRoomD = 0;
        GameStatusScript.ItemDRoomD = 0;
        GameStatusScript.ItemERoomD = 0;
        GameStatusScript.ItemFRoomD = 0;
        GameStatusScript.ItemGRoomD = 0;
        GameStatusScript.ItemHRoomD = 0;
        GameStatusScript.ItemIRoomD = 0;
        GameStatusScript.ItemJRoomD = 0;
        GameStatusScript.ItemKRoomD = 0;
        GameStatusScript.ItemLRoomD = 0;
        GameStatusScript.ItemMRoomD = 0;
        GameStatusScript.ItemNRoomD = 0;
        GameStatusScript.ItemORoomD = 0;
        GameStatusScript.ItemPRoomD = 0;
        GameStatusScript.ItemAWarehouse = 0;
        GameStatusScript.ItemBWarehouse = 0;
        GameStatusScript.ItemCWarehouse = 0;
        GameStatusScript.ItemDWarehouse = 0;
        GameStatusScript.ItemEWarehouse = 0;
        GameStatusScript.ItemAWarehouseB = 0;
        GameStatusScript.ItemASewer = 0;
        GameStatusScript.ItemAStageLowerPick = 0;
        GameStatusScript.ItemASilo = 0;
        GameStatusScript.ItemAStageSiloPick = 0;
        GameStatusScript.ItemBStageSiloPick = 0;
        GameStatusScript.TextTube = 0;

        //Keys
        GameStatusScript.KeyA = 0;
        GameStatusScript.KeyB = 0;
        GameStatusScript.KeyC = 0;
        GameStatusScript.KeyE = 0;

        //Boss
        GameStatusScript.BossWorm = 0;
        GameStatusScript.BossVulge = 0;
        GameStatusScript.BossElecho = 0;
        GameStatusScript.BossSlime = 0;
        GameStatusScript.BossMedusa = 0;
        GameStatusScript.Boss6 = 0;

        GameStatusScript.CamZoom = 0;
        GameStatusScript.MapAReaded = 0;


        GameStatusScript.SuitA = 0;
        GameStatusScript.SuitAUse = 0;
        GameStatusScript.ItemRoom06 = 0;

    }



}
