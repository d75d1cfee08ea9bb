/// <summary>
/// The Mineral crafting item: falls, lands and is collected once like the Cañamo item, adding one Mineral.
/// </summary>
public class ItemCraftMineralScript : ItemCraftCañamoScript
{
    protected override void Pick()
    {
        GlidaSC.Mineral ++;
        GlidaSC.Picked ++;
        GameTextScript.Mineral ++;
    }
}
