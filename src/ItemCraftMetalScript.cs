/// <summary>
/// The Metal crafting item: falls, lands and is collected once like the Cañamo item, adding one Metal.
/// </summary>
public class ItemCraftMetalScript : ItemCraftCañamoScript
{
    protected override void Pick()
    {
        GlidaSC.Metal ++;
        GlidaSC.Picked ++;
        GameTextScript.Metal ++;
    }
}
