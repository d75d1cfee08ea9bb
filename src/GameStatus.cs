/*
 * Builds a flat snapshot of game progress, settings and collected items as public float fields,
 * filled in one pass by the constructor, which copies each value from a GameStatusScript instance.
 * Nothing is checked, clamped or converted: each field receives the source value unchanged.
 * Because every field is a float value type, the snapshot keeps the values as they were when it
 * was built and does not follow later changes to the script. The serializable attribute lets the
 * whole object be handed to a serializer.
 */
using UnityEngine;

/// <summary>
/// The attribute marks the type as serializable; every member below is a public float field, so
/// each one is part of the data a serializer writes.
/// </summary>
[System.Serializable]
public class GameStatus
{
    /// <summary>
    /// Current and maximum health and magic are separate fields copied from separate source fields,
    /// so nothing here keeps a current value at or below its maximum.
    /// </summary>
    public float PlayerHealthPoints;
    public float PlayerMagicPoints;
    public float PlayerMaxHealthPoints;
    public float PlayerMaxMagicPoints;
    public float PlayerAttack;
    public float PlayerMunition;
    /// <summary>
    /// MoveStagesSpawn is filled from MoveStagesfloat, a source name without the Spawn part, so a
    /// search that matches names across the two types will miss this pair.
    /// </summary>
    public float OnStage;
    public float MoveStagesSpawn;
    /// <summary>
    /// UnlockGallery and CanLoad are plain floats like the rest; the values they hold are decided
    /// by whatever sets the matching script fields, not by this type.
    /// </summary>
    public float UnlockGallery;
    public float CanLoad;
    /// <summary>
    /// The base stats from PlayerDef to PlayerSpeed and the PlayerTotal fields below are copied
    /// independently; no total is computed from its base here, so each total is only what its own
    /// script field held at construction.
    /// </summary>
    public float PlayerDef;
    public float PlayerAtk;
    public float PlayerLucky;
    public float PlayerJumpSpeed;
    public float PlayerSpeed;
    public float PlayerTotalHP;
    public float PlayerTotalMP;
    public float PlayerTotalDef;
    public float PlayerTotalAtk;
    public float PlayerTotalLucky;
    public float PlayerTotalJumpSpeed;
    public float PlayerTotalSpeed;
    /// <summary>
    /// The ñ in Cañamo is a legal C# identifier character; any format that writes member names will
    /// include it as is.
    /// </summary>
    public float Cuero;
    public float Cañamo;
    public float PiedraLunar;
    public float Crystal;
    public float Metal;
    public float Vidrio;
    public float CueroBlanco;
    public float Hierbas;
    public float Fuel;
    public float Mineral;
    public float MechanicalParts;
    public float MedPack;
    public float MPItem;
    /// <summary>
    /// Equipment pieces, one Selected field per slot and one Upgrade field per piece form parallel
    /// groups; adding a piece means a field in each relevant group plus a matching assignment in
    /// the constructor.
    /// </summary>
    public float Helmet1;
    public float Helmet2;
    public float Helmet3;
    public float PetoA;
    public float PetoB;
    public float Belt1;
    public float Belt2;
    public float Boots;
    public float Weapon;
    /// <summary>
    /// There is one Selected field per slot kind, while helmets, petos and belts each have several
    /// pieces above.
    /// </summary>
    public float HelmetSelected;
    public float PetoSelected;
    public float BeltSelected;
    public float BootsSelected;
    public float WeaponSelected;
    public float Helmet1Upgrade;
    public float Helmet2Upgrade;
    public float Helmet3Upgrade;
    public float PetoAUpgrade;
    public float PetoBUpgrade;
    public float Belt1Upgrade;
    public float Belt2Upgrade;
    public float BootsUpgrade;
    public float WeaponUpgrade;
    /// <summary>
    /// Display settings travel in the same object as progress data, so they are written and read
    /// together with it.
    /// </summary>
    public float screenSize;
    public float fullScreenOn;

    /// <summary>
    /// SpaceShipHP and SpaceShipFuel are kept apart from the player's health and from the Fuel
    /// material count.
    /// </summary>
    public float SpaceShipHP;
    public float SpaceShipFuel;

    public float CanRide;
    public float PlayerSpawn;
    public float PlayerStage;

    /// <summary>
    /// One field per enemy name, including the B and V3 variants and EnemyMecha, each filled from
    /// the source field of the same name followed by float.
    /// </summary>
    public float Enemy00;
    public float Enemy00B;
    public float Enemy01;
    public float Enemy02;
    public float Enemy03;
    public float Enemy04;
    public float Enemy05;
    public float Enemy06;
    public float Enemy06V3;
    public float EnemyMecha;

    public float ES3ToESpace;

    public float ESpace03;

    /// <summary>
    /// Eight box fields, A to H, each with its own BoxXPickfloat source.
    /// </summary>
    public float BoxAPick;
    public float BoxBPick;
    public float BoxCPick;
    public float BoxDPick;
    public float BoxEPick;
    public float BoxFPick;
    public float BoxGPick;
    public float BoxHPick;

    /// <summary>
    /// The Stage item fields are filled from source fields whose names end in Pickfloat, unlike the
    /// Room and Warehouse item fields, whose sources end only in float.
    /// </summary>
    public float ItemAStageIntro; //Cámara vs Teclas
    public float ItemBStageIntro; //Mecha
    public float ItemAStageA; //Hierbas
    public float ItemBStageA; //Hierbas
    public float ItemCStageA; //Cuero
    public float ItemDStageA; //Cañamo
    public float ItemEStageA; //Crystal
    public float ItemFStageA;
    public float ItemAStageE; //Mineral
    public float ItemBStageE; //Mineral
    public float ItemCStageE; //Cuero Blanco

    /// <summary>
    /// The trailing notes on these Room fields name a material per field; the constructor copies
    /// only the field itself and adds nothing to the material counts above.
    /// </summary>
    public float ItemARoomA; //Piedra lunar
    public float ItemBRoomA; //Crystal
    public float ItemARoomB; //Mineral
    public float ItemBRoomB; //Crystal
    public float ItemCRoomB; //Fuel
    public float ItemDRoomB; //Vidrio
    public float ItemERoomB; //Cuero Blanco
    public float ItemFRoomB; //Cuero Blanco
    public float ItemGRoomB; //Piedra lunar
    public float ItemARoomC; //Piedra lunar
    public float ItemBRoomC; //Fuel
    public float ItemCRoomC; //Mineral
    public float ItemDRoomC; //Metal
    public float ItemERoomC; //Crystal
    public float ItemFRoomC; //Metal
    public float ItemGRoomC; //Vidrio
    public float ItemHRoomC; //Cuero
    public float ItemIRoomC; //Cuero
    public float ItemJRoomC; //Cuero
    public float ItemARoomD; //Cañamo
    public float ItemBRoomD; //Cuero Blanco
    public float ItemCRoomD; //Vidrio
    public float ItemDRoomD; //Crystal
    public float ItemERoomD; //Piedra lunar
    public float ItemFRoomD; //Cañamo
    public float ItemGRoomD; //Hierbas
    public float ItemHRoomD; //Mineral
    public float ItemIRoomD; //Cuero Blanco
    public float ItemJRoomD; //Piedra lunar
    public float ItemKRoomD; //Cuero
    public float ItemLRoomD; //Metal
    public float ItemMRoomD; //Hierbas
    public float ItemNRoomD; //Vidrio
    public float ItemORoomD; //Piedra lunar
    public float ItemPRoomD; //Vidrio
    /// <summary>
    /// Beside the lettered fields, the warehouse group holds ItemMPWarehouse and ItemAWarehouseB,
    /// each with its own source field.
    /// </summary>
    public float ItemAWarehouse;
    public float ItemBWarehouse;
    public float ItemCWarehouse;
    public float ItemDWarehouse;
    public float ItemEWarehouse;
    public float ItemFWarehouse;
    public float ItemMPWarehouse;
    public float ItemAWarehouseB;
    public float ItemASewer;
    public float ItemASilo;
    public float ItemBSilo;
    /// <summary>
    /// ItemAStageLower and ItemALower come from two different source fields that differ only by the
    /// word Pick, so swapping their assignments would mix two values without any error.
    /// </summary>
    public float ItemAStageLower;
    public float ItemALower;
    public float MedPackStageLower;
    public float TextTube;
    /// <summary>
    /// Six boss fields, each copied one to one from its source.
    /// </summary>
    public float BossWorm;
    public float BossSlime;
    public float BossVulge;
    public float BossElecho;
    public float BossMedusa;
    public float Boss6;

    /// <summary>
    /// Keys A, B, C and E are the only key fields; this type has no KeyD.
    /// </summary>
    public float KeyA;
    public float KeyB;
    public float KeyC;
    public float KeyE;

    public float CamZoom;

    public float MapAReaded;

    public float SuitA;
    public float SuitAUse;

    public float EnemyCinematic;

    public float ItemRoom06;

    public float CreateMedPack;

    /// <summary>
    /// Room is the last field and the last assignment; a field added later but not assigned in the
    /// constructor keeps the float default of 0.
    /// </summary>
    public float Room;
    /// <summary>
    /// Assigns every field declared above from the matching GameStatusScript field; passing null
    /// throws a NullReferenceException at the first member access, so no instance is produced.
    /// </summary>
    public GameStatus(GameStatusScript saveGameStatusScript)
    {
        // Values are read straight across without clamping; for example a playerHPfloat of 37.5
        // with a playerMaxHPfloat of 30 is stored as 37.5 and 30.
        PlayerHealthPoints = saveGameStatusScript.playerHPfloat;
        PlayerMagicPoints = saveGameStatusScript.playerMPfloat;
        PlayerMaxHealthPoints = saveGameStatusScript.playerMaxHPfloat;
        PlayerMaxMagicPoints = saveGameStatusScript.playerMaxMPfloat;
        PlayerAttack = saveGameStatusScript.playerAttackfloat;
        PlayerStage = saveGameStatusScript.playerStagefloat;
        PlayerMunition = saveGameStatusScript.playerMunitionfloat;
        OnStage = saveGameStatusScript.OnStagefloat;
        // Source and target names differ here, MoveStagesfloat into MoveStagesSpawn, unlike most
        // neighbouring lines, which add float to the target name.
        MoveStagesSpawn = saveGameStatusScript.MoveStagesfloat;
        UnlockGallery = saveGameStatusScript.unlockGalleryfloat;
        CanLoad = saveGameStatusScript.canLoadfloat;
        PlayerDef = saveGameStatusScript.PlayerDeffloat;
        PlayerAtk = saveGameStatusScript.PlayerAtkfloat;
        PlayerLucky = saveGameStatusScript.PlayerLuckyfloat;
        PlayerJumpSpeed = saveGameStatusScript.PlayerJumpSpeedfloat;
        PlayerSpeed = saveGameStatusScript.PlayerSpeedfloat;
        PlayerTotalHP = saveGameStatusScript.PlayerTotalHPfloat;
        PlayerTotalMP = saveGameStatusScript.PlayerTotalMPfloat;
        PlayerTotalDef = saveGameStatusScript.PlayerTotalDeffloat;
        PlayerTotalAtk = saveGameStatusScript.PlayerTotalAtkfloat;
        PlayerTotalLucky = saveGameStatusScript.PlayerTotalLuckyfloat;
        PlayerTotalJumpSpeed = saveGameStatusScript.PlayerTotalJumpSpeedfloat;
        PlayerTotalSpeed = saveGameStatusScript.PlayerTotalSpeedfloat;
        // Material counts are copied as they are; since the type is float, a fractional or
        // negative count in the script is stored unchanged.
        Cuero = saveGameStatusScript.Cuerofloat;
        Cañamo = saveGameStatusScript.Cañamofloat;
        PiedraLunar = saveGameStatusScript.PiedraLunarfloat;
        Crystal = saveGameStatusScript.Crystalfloat;
        Metal = saveGameStatusScript.Metalfloat;
        Vidrio = saveGameStatusScript.Vidriofloat;
        CueroBlanco = saveGameStatusScript.CueroBlancofloat;
        Hierbas = saveGameStatusScript.Hierbasfloat;
        Fuel = saveGameStatusScript.Fuelfloat;
        Mineral = saveGameStatusScript.Mineralfloat;
        MechanicalParts = saveGameStatusScript.MechanicalPartsfloat;
        MedPack = saveGameStatusScript.MedPackfloat;
        MPItem = saveGameStatusScript.MPItemfloat;
        // Equipment assignments follow the declaration order of the pieces, then the Selected
        // fields, then the Upgrade fields.
        Helmet1 = saveGameStatusScript.Helmet1float;
        Helmet2 = saveGameStatusScript.Helmet2float;
        Helmet3 = saveGameStatusScript.Helmet3float;
        PetoA = saveGameStatusScript.PetoAfloat;
        PetoB = saveGameStatusScript.PetoBfloat;
        Belt1 = saveGameStatusScript.Belt1float;
        Belt2 = saveGameStatusScript.Belt2float;
        Boots = saveGameStatusScript.Bootsfloat;
        Weapon = saveGameStatusScript.Weaponfloat;
        HelmetSelected = saveGameStatusScript.HelmetSelectedfloat;
        PetoSelected = saveGameStatusScript.PetoSelectedfloat;
        BeltSelected = saveGameStatusScript.BeltSelectedfloat;
        BootsSelected = saveGameStatusScript.BootsSelectedfloat;
        WeaponSelected = saveGameStatusScript.WeaponSelectedfloat;
        Helmet1Upgrade = saveGameStatusScript.Helmet1Upgradefloat;
        Helmet2Upgrade = saveGameStatusScript.Helmet2Upgradefloat;
        Helmet3Upgrade = saveGameStatusScript.Helmet3Upgradefloat;
        PetoAUpgrade = saveGameStatusScript.PetoAUpgradefloat;
        PetoBUpgrade = saveGameStatusScript.PetoBUpgradefloat;
        Belt1Upgrade = saveGameStatusScript.Belt1Upgradefloat;
        Belt2Upgrade = saveGameStatusScript.Belt2Upgradefloat;
        BootsUpgrade = saveGameStatusScript.BootsUpgradefloat;
        WeaponUpgrade = saveGameStatusScript.WeaponUpgradefloat;
        // Display settings are copied alongside progress, so building a snapshot always captures
        // the current screen values too.
        screenSize = saveGameStatusScript.screenSizefloat;
        fullScreenOn = saveGameStatusScript.fullScreenOnfloat;
        SpaceShipHP = saveGameStatusScript.SpaceShipHPfloat;
        SpaceShipFuel = saveGameStatusScript.SpaceShipFuelfloat;
        CanRide = saveGameStatusScript.CanRidefloat;
        PlayerSpawn = saveGameStatusScript.PlayerSpawnfloat;
        PlayerStage = saveGameStatusScript.PlayerStagefloat;
        Enemy00 = saveGameStatusScript.Enemy00float;
        Enemy00B = saveGameStatusScript.Enemy00Bfloat;
        Enemy01 = saveGameStatusScript.Enemy01float;
        Enemy02 = saveGameStatusScript.Enemy02float;
        Enemy03 = saveGameStatusScript.Enemy03float;
        Enemy04 = saveGameStatusScript.Enemy04float;
        Enemy05 = saveGameStatusScript.Enemy05float;
        Enemy06 = saveGameStatusScript.Enemy06float;
        Enemy06V3 = saveGameStatusScript.Enemy06V3float;
        EnemyMecha = saveGameStatusScript.EnemyMechafloat;
        ES3ToESpace = saveGameStatusScript.ES3ToESpacefloat;
        ESpace03 = saveGameStatusScript.ESpace03float;
        BoxAPick = saveGameStatusScript.BoxAPickfloat;
        BoxBPick = saveGameStatusScript.BoxBPickfloat;
        BoxCPick = saveGameStatusScript.BoxCPickfloat;
        BoxDPick = saveGameStatusScript.BoxDPickfloat;
        BoxEPick = saveGameStatusScript.BoxEPickfloat;
        BoxFPick = saveGameStatusScript.BoxFPickfloat;
        BoxGPick = saveGameStatusScript.BoxGPickfloat;
        BoxHPick = saveGameStatusScript.BoxHPickfloat;
        // Intro and stage item sources end in Pickfloat; the target names drop the Pick part.
        ItemAStageIntro = saveGameStatusScript.ItemAStageIntroPickfloat;
        ItemBStageIntro = saveGameStatusScript.ItemBStageIntroPickfloat;
        ItemAStageA = saveGameStatusScript.ItemAStageAPickfloat;
        ItemBStageA = saveGameStatusScript.ItemBStageAPickfloat;
        ItemCStageA = saveGameStatusScript.ItemCStageAPickfloat;
        ItemDStageA = saveGameStatusScript.ItemDStageAPickfloat;
        ItemEStageA = saveGameStatusScript.ItemEStageAPickfloat;
        ItemFStageA = saveGameStatusScript.ItemFStageAPickfloat;
        ItemAStageE = saveGameStatusScript.ItemAStageEPickfloat;
        ItemBStageE = saveGameStatusScript.ItemBStageEPickfloat;
        ItemCStageE = saveGameStatusScript.ItemCStageEPickfloat;
        // Room item sources keep the target name and add float, with no Pick part.
        ItemARoomA = saveGameStatusScript.ItemARoomAfloat;
        ItemBRoomA = saveGameStatusScript.ItemBRoomAfloat;
        ItemARoomB = saveGameStatusScript.ItemARoomBfloat;
        ItemBRoomB = saveGameStatusScript.ItemBRoomBfloat;
        ItemCRoomB = saveGameStatusScript.ItemCRoomBfloat;
        ItemDRoomB = saveGameStatusScript.ItemDRoomBfloat;
        ItemERoomB = saveGameStatusScript.ItemERoomBfloat;
        ItemFRoomB = saveGameStatusScript.ItemFRoomBfloat;
        ItemGRoomB = saveGameStatusScript.ItemGRoomBfloat;
        ItemARoomC = saveGameStatusScript.ItemARoomCfloat;
        ItemBRoomC = saveGameStatusScript.ItemBRoomCfloat;
        ItemCRoomC = saveGameStatusScript.ItemCRoomCfloat;
        ItemDRoomC = saveGameStatusScript.ItemDRoomCfloat;
        ItemERoomC = saveGameStatusScript.ItemERoomCfloat;
        ItemFRoomC = saveGameStatusScript.ItemFRoomCfloat;
        ItemGRoomC = saveGameStatusScript.ItemGRoomCfloat;
        ItemHRoomC = saveGameStatusScript.ItemHRoomCfloat;
        ItemIRoomC = saveGameStatusScript.ItemIRoomCfloat;
        ItemJRoomC = saveGameStatusScript.ItemJRoomCfloat;
        ItemARoomD = saveGameStatusScript.ItemARoomDfloat;
        ItemBRoomD = saveGameStatusScript.ItemBRoomDfloat;
        ItemCRoomD = saveGameStatusScript.ItemCRoomDfloat;
        ItemDRoomD = saveGameStatusScript.ItemDRoomDfloat;
        ItemERoomD = saveGameStatusScript.ItemERoomDfloat;
        ItemFRoomD = saveGameStatusScript.ItemFRoomDfloat;
        ItemGRoomD = saveGameStatusScript.ItemGRoomDfloat;
        ItemHRoomD = saveGameStatusScript.ItemHRoomDfloat;
        ItemIRoomD = saveGameStatusScript.ItemIRoomDfloat;
        ItemJRoomD = saveGameStatusScript.ItemJRoomDfloat;
        ItemKRoomD = saveGameStatusScript.ItemKRoomDfloat;
        ItemLRoomD = saveGameStatusScript.ItemLRoomDfloat;
        ItemMRoomD = saveGameStatusScript.ItemMRoomDfloat;
        ItemNRoomD = saveGameStatusScript.ItemNRoomDfloat;
        ItemORoomD = saveGameStatusScript.ItemORoomDfloat;
        ItemPRoomD = saveGameStatusScript.ItemPRoomDfloat;
        // Warehouse, sewer and warehouse B sources follow the same pattern of target name plus
        // float.
        ItemAWarehouse = saveGameStatusScript.ItemAWarehousefloat;
        ItemBWarehouse = saveGameStatusScript.ItemBWarehousefloat;
        ItemCWarehouse = saveGameStatusScript.ItemCWarehousefloat;
        ItemDWarehouse = saveGameStatusScript.ItemDWarehousefloat;
        ItemEWarehouse = saveGameStatusScript.ItemEWarehousefloat;
        ItemFWarehouse = saveGameStatusScript.ItemFWarehousefloat;
        ItemMPWarehouse = saveGameStatusScript.ItemMPWarehousefloat;
        ItemAWarehouseB = saveGameStatusScript.ItemAWarehouseBfloat;
        ItemASewer = saveGameStatusScript.ItemASewerfloat;
        // The silo fields read ItemAStageSiloPickfloat and ItemBStageSiloPickfloat, whose names
        // carry Stage and Pick although the target names do not.
        ItemASilo = saveGameStatusScript.ItemAStageSiloPickfloat;
        ItemBSilo = saveGameStatusScript.ItemBStageSiloPickfloat;
        // These two lines read ItemAStageLowerPickfloat and ItemAStageLowerfloat respectively;
        // keep each target paired with its own source when editing.
        ItemAStageLower = saveGameStatusScript.ItemAStageLowerPickfloat;
        ItemALower = saveGameStatusScript.ItemAStageLowerfloat;
        MedPackStageLower = saveGameStatusScript.MedPackStageLowerfloat;
        TextTube = saveGameStatusScript.TextTubefloat;
        // Boss values are copied in the same order as their declarations.
        BossWorm = saveGameStatusScript.BossWormfloat;
        BossSlime = saveGameStatusScript.BossSlimefloat;
        BossVulge = saveGameStatusScript.BossVulgefloat;
        BossElecho = saveGameStatusScript.BossElechofloat;
        BossMedusa = saveGameStatusScript.BossMedusafloat;
        Boss6 = saveGameStatusScript.Boss6float;
        // Key fields follow the same pattern of target name plus float.
        KeyA = saveGameStatusScript.KeyAfloat;
        KeyB = saveGameStatusScript.KeyBfloat;
        KeyC = saveGameStatusScript.KeyCfloat;
        KeyE = saveGameStatusScript.KeyEfloat;
        CamZoom = saveGameStatusScript.CamZoomfloat;
        // The remaining fields, from MapAReaded to CreateMedPack, are copied like all others, with
        // no special handling.
        MapAReaded = saveGameStatusScript.MapAReadedfloat;
        SuitA = saveGameStatusScript.SuitAfloat;
        SuitAUse = saveGameStatusScript.SuitAUsefloat;
        EnemyCinematic = saveGameStatusScript.EnemyCinematicfloat;
        ItemRoom06 = saveGameStatusScript.ItemRoom06float;
        CreateMedPack = saveGameStatusScript.CreateMedPackfloat;
        // Room is copied last; as with every line here, the order of assignments has no effect on
        // the result because each target field is written exactly once from its own source.
        Room = saveGameStatusScript.Roomfloat;
    }
}
