/*
 * Drives the space craft table panel with key presses and checks panel state, GlidaSC material
 * statics and the save file. LayOut zeroes the materials and CanCraft flags by reflection, places
 * a player and the table, wires both and runs one frame. Open adds the C press that shows the main
 * menu, and Enhance goes on into the inventory panel. Key follows every press with 0.22 s of
 * frames, and the consecutive presses rely on that gap.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class CraftTableTests : GameTest
{
    /// <summary>
    /// Names of static GlidaSC fields that are set and read by reflection. GetField returns null
    /// for a name with no matching field, so a misspelt entry throws in Set or Get.
    /// </summary>
    static readonly string[] Materials = { "Cuero", "Cañamo", "PiedraLunar", "Crystal", "Metal", "Vidrio", "CueroBlanco", "Hierbas", "Fuel", "Mineral", "MechanicalParts" };
    PanelSpaceCraftTableScript table;
    SpaceCraftTableScript stand;
    GameObject player;

    /// <summary>
    /// A playerX of 1 is within reach of the table and 8 is out of reach. glida swaps the bare
    /// tagged object for the full player from LayOutPlayer.
    /// </summary>
    void LayOut(float playerX = 1, bool glida = false)
    {
        foreach (var m in Materials) Set(m, 0);
        // Every static field whose name starts with CanCraft is cleared, whatever their number.
        // SetValue with 0f requires each of them to be a float.
        foreach (var flag in typeof(PanelSpaceCraftTableScript).GetFields().Where(f => f.IsStatic && f.Name.StartsWith("CanCraft")))
            flag.SetValue(null, 0f);
        player = glida ? LayOutPlayer().gameObject : At("Player", playerX);
        stand = Wire(Make<SpaceCraftTableScript>());
        // Zero gravity keeps the table's body where it was placed while frames run.
        stand.rb2D.gravityScale = 0;
        table = Wire(Make<PanelSpaceCraftTableScript>());
        Engine.Frame(0.02f);
    }

    /// <summary>
    /// Get unboxes to float, so both helpers only work on float fields.
    /// </summary>
    static void Set(string material, float value) => typeof(GlidaSC).GetField(material).SetValue(null, value);
    static float Get(string material) => (float)typeof(GlidaSC).GetField(material).GetValue(null);

    static void Key(string key)
    {
        Press(key);
        Engine.Run(0.22f);
    }

    void Open()
    {
        LayOut();
        Key("c");
    }

    void Keys(string key, int times)
    {
        for (int i = 0; i < times; i++) Key(key);
    }

    [Fact]
    public void CAtTheTableOpensTheKeyboardMainMenuButNotOutOfRangeOrDuringAnEvent()
    {
        // At x 8 the C key does nothing. At x 1 it is still ignored while ToEvent is 1, and it
        // opens the menu only once ToEvent is 0, setting ToEvent to 1.
        LayOut(playerX: 8);
        Key("c");
        Assert.Equal(0, PanelSpaceCraftTableScript.PanelActive);
        player.transform.position = new Vector3(1, 0, 0);
        GlidaSC.ToEvent = 1;
        Key("c");
        Assert.Equal(0, PanelSpaceCraftTableScript.PanelActive);
        GlidaSC.ToEvent = 0;
        Key("c");
        Assert.Equal((1f, 1f, false), (PanelSpaceCraftTableScript.PanelActive, GlidaSC.ToEvent, SpaceCraftTableScript.OnCraftTable));
        Assert.True(table.MenuSpaceCraftTable.activeSelf && table.PanelSpaceCraftTable.activeSelf && stand.CraftPanel.activeSelf);
    }

    [Fact]
    public void MainMenuArrowClampsSaveRaisesTheRequestAndExitOrZCloses()
    {
        // The cursor is clamped to rows 1 to 5. Two ups from row 1 stay at 1, and six downs stop
        // at 5.
        Open();
        Keys("up", 2);
        Assert.Equal(1, PanelSpaceCraftTableScript.CuadroSelectPos);
        Keys("down", 6);
        Assert.Equal(5, PanelSpaceCraftTableScript.CuadroSelectPos);
        // Four ups from row 5 reach row 1, the save row. A one-frame X raises SaveGame to 1, and
        // 0.24 s later it is back to 0.
        Keys("up", 4);
        Engine.Hold("x");
        Engine.Frame(0.02f);
        Engine.Release("x");
        Assert.Equal(1, GameStatusScript.SaveGame);
        Engine.Run(0.24f);
        Assert.Equal(0, GameStatusScript.SaveGame);
        // Row 5 is Exit: X there closes the panel and clears ToEvent. Z on row 3 below closes it
        // the same way.
        Keys("down", 4);
        Key("x");
        Assert.Equal((0f, 0f, false), (PanelSpaceCraftTableScript.PanelActive, GlidaSC.ToEvent, table.PanelSpaceCraftTable.activeSelf));
        Key("c");
        Keys("down", 2);
        Key("z");
        Assert.Equal((0f, 0f, false), (PanelSpaceCraftTableScript.PanelActive, GlidaSC.ToEvent, table.PanelSpaceCraftTable.activeSelf));
    }

    [Fact]
    public void SaveSlotWritesThePlayersLiveState()
    {
        // Points the save into a fresh temporary folder so the save.json read below comes from
        // this run.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        SharedState();
        Make<GameStatusScript>();
        LayOut(glida: true);
        var glida = player.GetComponent<GlidaSC>();
        glida.PlayerActualHP = 93;
        Set("Cuero", 2);
        Set("Metal", 1);
        GameStatusScript.ItemARoomD = 1;
        Key("c");
        Press("x");
        Engine.Run(0.3f);
        // The file must carry the live HP of 93 rather than the 120 that SharedState put in
        // GameStatusScript.PlayerHealthPoints.
        var save = JsonDocument.Parse(File.ReadAllText(Path.Combine(Application.persistentDataPath, "save.json"))).RootElement;
        Assert.Equal((93f, 2f, 1f, 1f), (save.GetProperty("PlayerHealthPoints").GetSingle(), save.GetProperty("Cuero").GetSingle(),
            save.GetProperty("Metal").GetSingle(), save.GetProperty("ItemARoomD").GetSingle()));
    }

    [Fact]
    public void XOnExitHoldsAGroundedPlayerStillThenFreesIt()
    {
        LayOut(glida: true);
        var glida = player.GetComponent<GlidaSC>();
        glida.rb2D.gravityScale = 0;
        glida.rb2D.velocity = new Vector2(0, 0);
        // Touching GroundCheck with a Ground-tagged object makes the player count as grounded.
        Engine.Touch(Named("GroundCheck"), new GameObject("Ground") { tag = "Ground" });
        Key("c");
        Keys("down", 4);
        Press("x");
        // Right after Exit, the panel is closed but ToEvent stays 1 and vertical velocity stays 0.
        // Both are expected to be free again 0.2 s later.
        Assert.Equal((0f, 0f, 1f), (PanelSpaceCraftTableScript.PanelActive, glida.rb2D.velocity.y, GlidaSC.ToEvent));
        Engine.Run(0.2f);
        Assert.Equal((0f, 0f), (glida.rb2D.velocity.y, GlidaSC.ToEvent));
    }

    [Fact]
    public void EquipChoosesVariantsAndZStepsBackOneLevelAtATime()
    {
        // Row 2 opens the equip panel, where PanelActive is 2. X enters the helmet row, right
        // moves to the second variant, and X selects it, giving HelmetSelected 2.
        Open();
        Key("down");
        Key("x");
        Assert.Equal((2f, true), (PanelSpaceCraftTableScript.PanelActive, table.PanelEquip.activeSelf));
        Key("x");
        Key("right");
        Key("x");
        Assert.Equal(2, GlidaSC.HelmetSelected);
        // Z goes back one level only: PanelActive stays 2 and OnEquipPanel becomes 1.
        Key("z");
        Assert.Equal((2f, 1f), (PanelSpaceCraftTableScript.PanelActive, PanelSpaceCraftTableScript.OnEquipPanel));
        // The down count for each row is measured from the top every time, so this loop expects Z
        // to return the cursor to the helmet row.
        foreach (var (row, field) in new[] { (1, "PetoSelected"), (2, "BeltSelected"), (3, "BootsSelected"), (4, "WeaponSelected") })
        {
            typeof(GlidaSC).GetField(field).SetValue(null, 0f);
            Keys("down", row);
            Key("x");
            Key("x");
            Assert.Equal(1f, (float)typeof(GlidaSC).GetField(field).GetValue(null));
            Key("z");
        }
        // Every transform made by Wire starts at the origin. Moving SaveWP away from it makes the
        // final check prove that the indicator was placed on SaveWP.
        table.SaveWP.position = new Vector3(0, 5, 0);
        Key("z");
        Assert.Equal((1f, true), (PanelSpaceCraftTableScript.PanelActive, table.MenuSpaceCraftTable.activeSelf));
        Assert.Equal(table.SaveWP.position, table.IndicadorCuadroSelect.transform.position);
    }

    [Fact]
    public void TheAddUpgradeButtonTakesOneFromEveryCounterAboveZero()
    {
        Open();
        // Weapon starts at 0 so that the add button is shown not to take it below zero.
        PanelSpaceCraftTableScript.CanUpgradePetoA = 4;
        PanelSpaceCraftTableScript.CanUpgradeBoots = 1;
        PanelSpaceCraftTableScript.CanUpgradeWeapon = 0;
        Keys("down", 2);
        Key("x");
        Assert.Equal((3f, true), (PanelSpaceCraftTableScript.PanelActive, table.PanelUpgrade.activeSelf));
        Key("down");
        Key("x");
        Assert.Equal(2, PanelSpaceCraftTableScript.OnUpgradePanel);
        // A single short X leaves the counters at 4 and 1. Holding X for 0.1 s takes one from each
        // counter above zero, giving PetoA 3 and Boots 0, while Weapon stays 0.
        Key("x");
        Assert.Equal((4f, 1f), (PanelSpaceCraftTableScript.CanUpgradePetoA, PanelSpaceCraftTableScript.CanUpgradeBoots));
        Engine.Hold("x");
        Engine.Run(0.1f);
        Engine.Release("x");
        Engine.Run(0.2f);
        Assert.Equal((3f, 0f, 0f), (PanelSpaceCraftTableScript.CanUpgradePetoA, PanelSpaceCraftTableScript.CanUpgradeBoots, PanelSpaceCraftTableScript.CanUpgradeWeapon));
        // Three Z presses undo three levels. The first leaves OnUpgradePanel at 2, the second
        // returns the cursor to UHelmetWP with OnUpgradePanel 1, and the third returns to the main
        // menu on SaveWP.
        Key("z");
        Assert.Equal(2, PanelSpaceCraftTableScript.OnUpgradePanel);
        table.SaveWP.position = new Vector3(0, 5, 0);
        table.UHelmetWP.position = new Vector3(3, 3, 0);
        Key("z");
        Assert.Equal((1f, table.UHelmetWP.position), (PanelSpaceCraftTableScript.OnUpgradePanel, table.CuadroSelect.transform.position));
        Key("z");
        Assert.Equal((1f, table.SaveWP.position), (PanelSpaceCraftTableScript.PanelActive, table.IndicadorCuadroSelect.transform.position));
    }

    /// <summary>
    /// Row 4 opens the inventory, where PanelActive is 4, and every later enhance case starts
    /// there.
    /// </summary>
    void Enhance()
    {
        Open();
        Keys("down", 3);
        Key("x");
        Assert.Equal((4f, true), (PanelSpaceCraftTableScript.PanelActive, table.Inventory.activeSelf));
    }

    /// <summary>
    /// Each row gives the recipe's exact cost. For example, row 1 turns 2 PiedraLunar and 2 Crystal
    /// into 1 Vidrio.
    /// </summary>
    [Theory]
    [InlineData(0, "CueroBlanco", new[] { "Cuero" }, new[] { 3f })]
    [InlineData(1, "Vidrio", new[] { "PiedraLunar", "Crystal" }, new[] { 2f, 2f })]
    [InlineData(2, "Metal", new[] { "Mineral" }, new[] { 2f })]
    [InlineData(3, "Fuel", new[] { "Hierbas", "PiedraLunar", "Crystal" }, new[] { 1f, 1f, 1f })]
    [InlineData(4, "Cañamo", new[] { "Hierbas" }, new[] { 5f })]
    public void MaterialCraftsSpendTheRecipeAndAddTheirMaterialOnlyWithEnough(int row, string made, string[] spent, float[] cost)
    {
        Enhance();
        for (int i = 0; i < spent.Length; i++) Set(spent[i], cost[i]);
        Keys("down", row);
        // The first X enters the panel and the second crafts. The third finds every input at 0 and
        // must change nothing.
        Key("x");
        Key("x");
        Assert.Equal(1, Get(made));
        Assert.All(spent, m => Assert.Equal(0, Get(m)));
        Key("x");
        Assert.Equal(1, Get(made));
        Assert.All(spent, m => Assert.Equal(0, Get(m)));
        // The first Z backs out to OnEnhancePanel 1, and the second closes the inventory back to
        // the main menu.
        Key("z");
        Assert.Equal(1, PanelSpaceCraftTableScript.OnEnhancePanel);
        Key("z");
        Assert.Equal((1f, false), (PanelSpaceCraftTableScript.PanelActive, table.Inventory.activeSelf));
    }

    /// <summary>
    /// Slots 6 to 10 sit one column right and slots 11 to 14 two columns right, each counted down
    /// from the top. For example, slot 12 is one down and two right.
    /// </summary>
    [Theory]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    [InlineData(12)]
    [InlineData(13)]
    [InlineData(14)]
    public void HoldingXOnAnUpgradeCraftNeverDrivesAMaterialNegative(int slot)
    {
        Enhance();
        // Every material starts at 7. Holding X for 150 frames of 0.02 s (3 s) checks every
        // material after each frame, so none may ever dip below 0, and at the end at least one
        // must have been spent.
        foreach (var m in Materials) Set(m, 7);
        Keys("down", slot <= 10 ? slot - 6 : slot - 11);
        Keys("right", slot <= 10 ? 1 : 2);
        Assert.Equal(slot, PanelSpaceCraftTableScript.CuadroSelectPos);
        Key("x");
        Engine.Hold("x");
        for (int i = 0; i < 150; i++)
        {
            Engine.Frame(0.02f);
            Assert.All(Materials, m => Assert.True(Get(m) >= 0, m));
        }
        Assert.Contains(Materials, m => Get(m) < 7);
    }

    [Fact]
    public void ARecipeWhoseSharedMaterialsWereSpentSpendsNothing()
    {
        Enhance();
        table.SaveWP.position = new Vector3(0, 5, 0);
        Set("PiedraLunar", 2);
        Set("Crystal", 2);
        Set("Hierbas", 1);
        // Vidrio uses up the 2 PiedraLunar and 2 Crystal. Fuel also needs PiedraLunar and Crystal,
        // so with only Hierbas 1 left it makes nothing and Hierbas stays 1.
        Key("down");
        Key("x");
        Key("x");
        Assert.Equal(1, GlidaSC.Vidrio);
        Key("z");
        // Three downs reach the Fuel row from the top, so Z is expected to have put the cursor
        // back on the first row.
        Keys("down", 3);
        Key("x");
        Key("x");
        Assert.Equal((0f, 1f, 0f, 0f), (GlidaSC.Fuel, GlidaSC.Hierbas, GlidaSC.PiedraLunar, GlidaSC.Crystal));
        Key("z");
        Key("z");
        Assert.Equal(table.SaveWP.position, table.IndicadorCuadroSelect.transform.position);
    }

    [Fact]
    public void Helmet1NeedsWhatItSpends()
    {
        Enhance();
        Set("CueroBlanco", 2);
        Set("Vidrio", 2);
        Set("Metal", 2);
        // Helmet1 sits one column right of the first row. With 2 each of CueroBlanco, Vidrio and
        // Metal nothing is spent. With 3 CueroBlanco, 2 Vidrio and 1 Metal all three go to 0, so
        // each material is checked against its own cost.
        Key("right");
        Key("x");
        Key("x");
        Assert.Equal((2f, 2f, 2f), (GlidaSC.CueroBlanco, GlidaSC.Vidrio, GlidaSC.Metal));
        Set("CueroBlanco", 3);
        Set("Metal", 1);
        Key("x");
        Assert.Equal((0f, 0f, 0f), (GlidaSC.CueroBlanco, GlidaSC.Vidrio, GlidaSC.Metal));
    }

    [Fact]
    public void ButtonTableCraftsAndEquipsTheSuit()
    {
        // This case uses the button methods of PanelEquipSuitController directly, with every
        // material at 1 and no suit owned.
        foreach (var m in Materials) Set(m, 1);
        GameStatusScript.SuitA = GlidaSC.SuitA = GlidaSC.SuitAUse = 0;
        var suit = Wire(Make<PanelEquipSuitController>());
        Engine.Frame(0.02f);
        Assert.Equal((true, false), (suit.IdleSuitA.activeSelf, suit.IdleSuitB.activeSelf));
        // With SuitA at 0, EquipSuitB shows the text and leaves SuitAUse at 0. The text is
        // expected to hide within 1.1 s.
        suit.EquipSuitB();
        Assert.Equal((true, 0f), (suit.ShowText.activeSelf, GlidaSC.SuitAUse));
        Engine.Run(1.1f);
        Assert.False(suit.ShowText.activeSelf);
        // Enhance moves the inventory to the new position and scales it to 0.75.
        // BackMenuCraftTable is expected to restore scale 1 and hide the inventory.
        suit.OpenEnhancePanel();
        Assert.Equal((true, true, false), (suit.PanelEnhance.activeSelf, suit.PanelInventory.activeSelf, suit.PanelMenuCraftTable.activeSelf));
        Assert.Equal((suit.PanelInventoryNewPos.position.x, 0.75f), (suit.PanelInventoryPos.position.x, suit.PanelInventoryPos.localScale.x));
        suit.BackMenuCraftTable();
        suit.OpenEquipPanel();
        Assert.True(suit.PanelEquipSuit.activeSelf && !suit.PanelMenuCraftTable.activeSelf);
        suit.BackMenuCraftTable();
        Assert.Equal((true, false, 1f), (suit.PanelMenuCraftTable.activeSelf, suit.PanelInventory.activeSelf, suit.PanelInventoryPos.localScale.x));
        // With Mineral at 0 no suit is made. With everything at 1 the suit is made, the craft clip
        // is set, and every material except MechanicalParts and Hierbas is spent.
        Set("Mineral", 0);
        suit.CraftSuitVoid();
        Assert.Equal(0, GlidaSC.SuitA);
        Set("Mineral", 1);
        suit.CraftSuitVoid();
        Assert.Equal((1f, 1f, suit.soundCraftSuit), (GlidaSC.SuitA, GameStatusScript.SuitA, suit.audioSource.clip));
        Assert.All(Materials.Where(m => m != "MechanicalParts" && m != "Hierbas"), m => Assert.Equal(0, Get(m)));
        Engine.Run(0.2f);
        // With the suit already owned, a second craft after refilling is expected to leave Cuero
        // at 1.
        foreach (var m in Materials) Set(m, 1);
        suit.CraftSuitVoid();
        Assert.Equal(1, GlidaSC.Cuero);
        suit.EquipSuitB();
        Engine.Frame(0.02f);
        Assert.Equal((1f, 1f, false, true), (GlidaSC.SuitAUse, GameStatusScript.SuitAUse, suit.IdleSuitA.activeSelf, suit.IdleSuitB.activeSelf));
        suit.EquipSuitA();
        Engine.Frame(0.02f);
        Assert.Equal((0f, true), (GlidaSC.SuitAUse, suit.IdleSuitA.activeSelf));
        GlidaSC.ToEvent = 1;
        suit.ExitPanelVoid();
        Assert.Equal((0f, false), (GlidaSC.ToEvent, suit.PanelCraftTable.activeSelf));
    }
}
