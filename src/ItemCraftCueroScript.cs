/// <summary>
/// The Cuero crafting item: falls, lands and is collected once like the Cañamo item, adding one Cuero.
/// </summary>
public class ItemCraftCueroScript : ItemCraftCañamoScript
{
    protected override void Pick()
    {
        GlidaSC.Cuero ++;
        GlidaSC.Picked ++;
        GameTextScript.Cuero ++;
    }
}
