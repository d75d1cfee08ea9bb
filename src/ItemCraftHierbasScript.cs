/// <summary>
/// The Hierbas crafting item: falls, lands and is collected once like the Cañamo item, adding one Hierbas.
/// </summary>
public class ItemCraftHierbasScript : ItemCraftCañamoScript
{
    protected override void Pick()
    {
        GlidaSC.Hierbas ++;
        GlidaSC.Picked ++;
        GameTextScript.Hierbas ++;
    }
}
