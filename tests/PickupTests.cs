/*
 * Checks the pickup spots, falling material items and med packs. Spots show a prompt when the
 * player comes close; holding a spawns their items, plays the collect clip and marks their flag.
 * After Reset a marked spot stays spent. Material items fall, stop on ground and add to their own
 * counts once; med packs add one and disappear. The reflection helpers read component fields and
 * GameStatusScript flags by name, so one theory covers every type.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PickupTests : GameTest
{
    GameObject player;

    /// <summary>
    /// Reads a public instance field by name, untyped.
    /// </summary>
    static object Field(Component c, string name) => c.GetType().GetField(name).GetValue(c);

    /// <summary>
    /// Flags are read and written as float, so the named GameStatusScript field has to be a static
    /// float.
    /// </summary>
    static void SetFlag(string flag, float value) => typeof(GameStatusScript).GetField(flag).SetValue(null, value);
    static float Flag(string flag) => (float)typeof(GameStatusScript).GetField(flag).GetValue(null);

    /// <summary>
    /// items is how many copies one use spawns; marks is false only for MineralController7, whose
    /// flag stays 0, so its prompt returns after Reset.
    /// </summary>
    [Theory]
    [InlineData(typeof(HierbasController), "HierbasPrefab", "ItemBStageAPick", 1, true)]
    [InlineData(typeof(HierbasController1), "HierbasPrefab", "ItemAStageAPick", 2, true)]
    [InlineData(typeof(HierbasController2), "HierbasPrefab", "ItemCStageAPick", 1, true)]
    [InlineData(typeof(HierbasController3), "HierbasPrefab", "ItemAStageAPick", 1, true)]
    [InlineData(typeof(HierbasController4), "HierbasPrefab", "ItemAStageSiloPick", 2, true)]
    [InlineData(typeof(HierbasController5), "HierbasPrefab", "ItemBStageSiloPick", 1, true)]
    [InlineData(typeof(HierbasController6), "HierbasPrefab", "ItemAStageLowerPick", 1, true)]
    [InlineData(typeof(HierbasController7), "HierbasPrefab", "ItemBStageIntroPick", 1, true)]
    [InlineData(typeof(HierbasStageIntroController), "HierbasPrefab", "ItemBStageIntroPick", 1, true)]
    [InlineData(typeof(MineralController), "MineralPrefab", "ItemEStageAPick", 1, true)]
    [InlineData(typeof(MineralController1), "MineralPrefab", "ItemFStageAPick", 3, true)]
    [InlineData(typeof(MineralController2), "MineralPrefab", "ItemDStageAPick", 1, true)]
    [InlineData(typeof(MineralController3), "MineralPrefab", "ItemEStageAPick", 1, true)]
    [InlineData(typeof(MineralController4), "MineralPrefab", "ItemAStageEPick", 1, true)]
    [InlineData(typeof(MineralController5), "MineralPrefab", "ItemBStageEPick", 1, true)]
    [InlineData(typeof(MineralController6), "MineralPrefab", "ItemCStageEPick", 3, true)]
    [InlineData(typeof(MineralController7), "MineralPrefab", "ItemAStageIntroPick", 1, false)]
    [InlineData(typeof(MineralStageIntroController), "MineralPrefab", "ItemAStageIntroPick", 1, true)]
    public void SpotsPromptInRangeSpawnTheirItemsOnceAndStaySpent(Type type, string prefabField, string flag, int items, bool marks)
    {
        SetFlag(flag, 0);
        player = At("Player", 10);
        var item = Engine.Prefab("Item");
        // The spawned copies carry the Item tag, which the Live("Item") count uses.
        item.tag = "Item";
        var spot = Lay(type, c => c.GetType().GetField(prefabField).SetValue(c, item));
        var prompt = (GameObject)Field(spot, "PressButton");
        Engine.Frame(0.02f);
        Assert.False(prompt.activeSelf);
        // Moving from x 10 to x 1 shows the prompt on the next frame.
        player.transform.position = new Vector3(1, 0, 0);
        Engine.Frame(0.02f);
        Assert.True(prompt.activeSelf);
        Engine.Hold("a");
        Engine.Run(0.5f);
        // A 0.5 s hold of a spawns exactly the row's count, so holding on does not spawn more.
        Assert.Equal(items, Live("Item").Length);
        Assert.Equal(Field(spot, "soundCollect"), ((AudioSource)Field(spot, "audioSource")).clip);
        Assert.Equal(marks, Flag(flag) != 0);
        Assert.False(prompt.activeSelf);
        Engine.Release("a");
        // After use the prompt stays hidden even while the player walks away.
        player.transform.position = new Vector3(10, 0, 0);
        Engine.Run(0.3f);
        Assert.False(prompt.activeSelf);

        // The flag is not reset here, so the second spot starts with the value the first left, and
        // at x 1 it shows its prompt only when the flag was not marked.
        Engine.Reset();
        player = At("Player", 1);
        spot = Lay(type, c => c.GetType().GetField(prefabField).SetValue(c, Engine.Prefab("Item")));
        Engine.Run(0.1f);
        Assert.Equal(!marks, ((GameObject)Field(spot, "PressButton")).activeSelf);
    }

    /// <summary>
    /// The material name is also the field name on GameStatusScript, GlidaSC and GameTextScript,
    /// and with "Text" added the label field on GlidaSC.
    /// </summary>
    [Theory]
    [InlineData(typeof(ItemCraftCañamoScript), "Cañamo")]
    [InlineData(typeof(ItemCraftHierbasScript), "Hierbas")]
    [InlineData(typeof(ItemCraftMineralScript), "Mineral")]
    [InlineData(typeof(ItemCraftCueroScript), "Cuero")]
    [InlineData(typeof(ItemCraftMetalScript), "Metal")]
    public void MaterialItemsFallLandAndAreCollectedOnceIntoTheirOwnCount(Type type, string material)
    {
        var glida = LayOutPlayer();
        SharedState();
        // GameStatusScript's count starts at 2, and Picked and the GameTextScript tally start at
        // 0.
        typeof(GameStatusScript).GetField(material).SetValue(null, 2f);
        GlidaSC.Picked = 0;
        typeof(GameTextScript).GetField(material).SetValue(null, 0f);
        var prefab = Engine.Prefab(material);
        Wire(Add(prefab, type));
        Engine.Frame(0.02f);
        // Dropped from y 5, the item must fall at a steady y velocity of −3.
        var item = UnityEngine.Object.Instantiate(prefab, new Vector3(3, 5, 0), Quaternion.identity);
        Engine.Run(0.2f);
        var body = item.GetComponent<Rigidbody2D>();
        Assert.Equal(-3, body.velocity.y);
        Assert.True(item.transform.position.y < 5);
        // Touching a Ground-tagged object stops the fall, turns gravity off and resets the
        // rotation.
        Engine.Touch(item, new GameObject("Ground") { tag = "Ground" });
        Engine.Run(0.1f);
        Assert.Equal((0f, 0f, Quaternion.identity), (body.velocity.y, body.gravityScale, item.transform.rotation));
        // The player touches the item on two frames, yet the count ends at 3, Picked and the tally
        // at 1, and the label reads "3", so it is collected only once.
        Engine.Touch(item, glida.gameObject);
        Engine.Frame(0.02f);
        Engine.Touch(item, glida.gameObject);
        Engine.Run(0.1f);
        Assert.True(item == null);
        Assert.Equal(3f, (float)typeof(GlidaSC).GetField(material).GetValue(null));
        Assert.Equal(1f, GlidaSC.Picked);
        Assert.Equal(1f, (float)typeof(GameTextScript).GetField(material).GetValue(null));
        Assert.Equal("3", ((UnityEngine.UI.Text)typeof(GlidaSC).GetField(material + "Text").GetValue(glida)).text);
    }

    [Fact]
    public void TwoItemsSpawnedTogetherEachLandOnTheirOwnGroundTouch()
    {
        // Both items come from one prefab; the first landing stops only the first item, so the
        // landed state belongs to each instance.
        var prefab = Engine.Prefab("Item");
        Wire(prefab.AddComponent<ItemCraftHierbasScript>());
        var items = new[] { UnityEngine.Object.Instantiate(prefab, new Vector3(0, 5, 0), Quaternion.identity), UnityEngine.Object.Instantiate(prefab, new Vector3(2, 5, 0), Quaternion.identity) };
        Engine.Run(0.1f);
        Engine.Touch(items[0], new GameObject("Ground") { tag = "Ground" });
        Engine.Run(0.1f);
        Assert.Equal((0f, -3f), (items[0].GetComponent<Rigidbody2D>().velocity.y, items[1].GetComponent<Rigidbody2D>().velocity.y));
        Engine.Touch(items[1], new GameObject("Ground") { tag = "Ground" });
        Engine.Run(0.1f);
        Assert.All(items, item => Assert.Equal(0f, item.GetComponent<Rigidbody2D>().velocity.y));
    }

    [Theory]
    [InlineData(typeof(MedPackController))]
    [InlineData(typeof(MedPackStage0Controller))]
    public void MedPacksAddOneAndGo(Type type)
    {
        // One touch frame raises MedPack from 2 to 3 and sets the collect clip; the pack is
        // destroyed within 0.1 s.
        GlidaSC.MedPack = 2;
        var pack = Lay(type);
        Engine.Touch(pack.gameObject, At("Player", 0));
        Engine.Frame(0.02f);
        Assert.Equal(3, GlidaSC.MedPack);
        Assert.Equal(Field(pack, "soundCollect"), ((AudioSource)Field(pack, "audioSource")).clip);
        Engine.Run(0.1f);
        Assert.True(pack == null);
    }
}
