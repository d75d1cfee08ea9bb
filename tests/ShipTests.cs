/*
 * Covers the ship and scenery controllers: the parked ship's prompts, refuel, repair and boarding;
 * flying the ship and landing on planets; the sewer stairs and sewer cover; and an overlay that
 * hides while the player is inside. Tests place a Player-tagged object with At, make and wire the
 * controller, then step frames and compare its static and UI fields. Scene loads are observed
 * through a sceneLoaded handler that stores the scene name in loaded, which stays null until a
 * load happens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ShipTests : GameTest
{
    GameObject player;
    string loaded;

    /// <summary>
    /// Seeds the ship's HP, fuel and CanRide in GameStatusScript, clears ToEvent and activates the
    /// ship with the player at playerX. At x 1 the player is in range of the ship; at x 10 it is
    /// out of range.
    /// </summary>
    SpaceShipController Ship(float hp, float fuel, float canRide, float playerX = 1)
    {
        SceneManager.sceneLoaded += scene => loaded = scene;
        GameStatusScript.SpaceShipHP = hp;
        GameStatusScript.SpaceShipFuel = fuel;
        GameStatusScript.CanRide = canRide;
        GlidaSC.ToEvent = 0;
        player = At("Player", playerX);
        var ship = Activated<SpaceShipController>();
        Engine.Frame(0.02f);
        return ship;
    }

    [Fact]
    public void InRangeTheShipShowsItsPromptsAndBarsAndRefuelsAndRepairs()
    {
        GlidaSC.Fuel = 2;
        GlidaSC.MechanicalParts = 1;
        var ship = Ship(200, 70, 1);
        // After the first frame, the controller's statics hold the shared values.
        Assert.Equal((200f, 70f, 1f), (SpaceShipController.HP, SpaceShipController.Fuel, SpaceShipController.CanRide));
        Engine.Run(0.2f);
        Assert.True(ship.InteractRideText.activeSelf && ship.SpaceShipStatus.activeSelf && ship.InteractFillText.activeSelf && ship.RepairText.activeSelf);
        Assert.Equal(("200", "70"), (ship.HPtext.text, ship.Fueltext.text));
        // The bars use 350 max HP and 80 max fuel, so 200/350 is about 0.571 and 70/80 is 0.875.
        Assert.Equal((200 / 350f, 70 / 80f), (ship.HPImage.fillAmount, ship.FuelImage.fillAmount), new Near());

        // Each F press spends one fuel item for 5 fuel, taking 70 to 75 and then 75 to 80. With no
        // items left, fuel stays at 60.
        Press("f");
        Assert.Equal((75f, 1f), (SpaceShipController.Fuel, GlidaSC.Fuel));
        Engine.Run(0.2f);
        Press("f");
        Assert.Equal((80f, 0f), (SpaceShipController.Fuel, GlidaSC.Fuel));
        Engine.Run(0.2f);
        SpaceShipController.Fuel = 60;
        Press("f");
        Assert.Equal(60, SpaceShipController.Fuel);

        // Each Y press spends a mechanical part for 50 HP, plays soundRepair and spawns two
        // RecoverParticles. From 330, repair stops at 350.
        Press("y");
        Assert.Equal((250f, 0f, ship.soundRepair), (SpaceShipController.HP, GlidaSC.MechanicalParts, ship.audioSource.clip));
        Assert.Equal(2, System.Linq.Enumerable.Count(Live("Untagged"), g => g.name == "RecoverParticles"));
        Engine.Run(0.2f);
        Press("y");
        Assert.Equal(250, SpaceShipController.HP);
        GlidaSC.MechanicalParts = 1;
        SpaceShipController.HP = 330;
        Engine.Run(0.2f);
        Press("y");
        Assert.Equal(350, SpaceShipController.HP);

        // Moving the player to x 10 hides the prompts and the status panel.
        player.transform.position = new Vector3(10, 0, 0);
        Engine.Run(0.2f);
        Assert.False(ship.InteractRideText.activeSelf || ship.SpaceShipStatus.activeSelf || ship.RepairText.activeSelf);
    }

    [Fact]
    public void EmptyFuelOrNegativeHPMakesTheShipUnusable()
    {
        // Zero fuel drops CanRide from 2 to 1. With fuel, HP 0 still allows riding, but HP -1
        // drops CanRide to 1 and clamps HP to 0.
        Ship(100, 0, 2, playerX: 10);
        Assert.Equal(1, SpaceShipController.CanRide);
        SpaceShipController.CanRide = 2;
        SpaceShipController.Fuel = 10;
        SpaceShipController.HP = 0;
        Engine.Frame(0.02f);
        Assert.Equal(2, SpaceShipController.CanRide);
        SpaceShipController.HP = -1;
        Engine.Frame(0.02f);
        Assert.Equal((1f, 0f), (SpaceShipController.CanRide, SpaceShipController.HP));
    }

    [Fact]
    public void RBoardsAReadyShipAndOtherwisePlaysTheCantSelectSound()
    {
        var ship = Ship(100, 40, 1);
        // At CanRide 1, R only plays CantSelectSound and leaves ToEvent at 0.
        Press("r");
        Assert.Equal((ship.CantSelectSound, 0f), (ship.audioSource.clip, GlidaSC.ToEvent));
        SpaceShipController.CanRide = 2;
        Press("r");
        // The HP set after boarding still reaches the saved state, so the values are saved after
        // the press. The Outro load comes between 1.4 and 1.5 s.
        SpaceShipController.HP = 90;
        Assert.Equal((1f, 1f), (TransitionController.ExitPanel, GlidaSC.ToEvent));
        Engine.Run(1.4f);
        Assert.Null(loaded);
        Engine.Run(0.1f);
        Assert.Equal(("Outro", 90f, 40f, 2f), (loaded, GameStatusScript.SpaceShipHP, GameStatusScript.SpaceShipFuel, GameStatusScript.CanRide));
    }

    [Fact]
    public void FlyingTheShipAndLandingOnThePlanetInRange()
    {
        SceneManager.sceneLoaded += scene => loaded = scene;
        var ship = Wire(Make<SpaceShipOnRideController>());
        // With gravity off, vertical velocity comes only from input. DontDestroyOnLoad keeps the
        // ship alive across the scene loads the planet loop causes.
        ship.rb2D.gravityScale = 0;
        Object.DontDestroyOnLoad(ship.gameObject);
        Engine.Frame(0.02f);
        Engine.Hold("up");
        Engine.Hold("left");
        Engine.Frame(0.02f);
        // Up and left give 9 on each axis and flip the scale to -1.
        Assert.Equal((-9f, 9f, -1f), (ship.rb2D.velocity.x, ship.rb2D.velocity.y, ship.transform.localScale.x));
        Engine.Release("up");
        Engine.Release("left");
        // Holding v with right raises horizontal speed to 20 and zeroes vertical speed. Releasing
        // v drops it back to 9.
        Engine.Hold("v");
        Engine.Hold("right");
        Engine.Frame(0.01f);
        Engine.Run(0.03f, 0.01f);
        Assert.Equal((20f, 0f, 1f), (ship.rb2D.velocity.x, ship.rb2D.velocity.y, ship.transform.localScale.x));
        Engine.Release("v");
        Engine.Frame(0.01f);
        Engine.Run(0.03f, 0.01f);
        Assert.Equal(9, ship.rb2D.velocity.x);
        Engine.Release("right");

        // Touching a planet shows the prompt, and leaving it hides the prompt. W away from any
        // planet loads nothing.
        var planetB = At("PlanetB", 0);
        Engine.Touch(ship.gameObject, planetB);
        Engine.Frame(0.02f);
        Assert.True(ship.PressButton.activeSelf);
        Engine.Untouch(ship.gameObject, planetB);
        Engine.Frame(0.02f);
        Assert.False(ship.PressButton.activeSelf);
        Press("w");
        Assert.Null(loaded);

        // Each planet tag loads the stage one letter further on.
        foreach (var (tag, stage) in new[] { ("Planet", "StagePlanetA"), ("PlanetA", "StagePlanetB"), ("PlanetB", "StagePlanetC"), ("PlanetC", "StagePlanetD"), ("PlanetD", "StagePlanetE") })
        {
            var planet = At(tag, 0);
            Engine.Touch(ship.gameObject, planet);
            Engine.Frame(0.02f);
            Press("w");
            Assert.Equal(stage, loaded);
            Engine.Untouch(ship.gameObject, planet);
            Engine.Frame(0.02f);
        }
        // PlanetType 0 makes LoadSceneVoid load StageA.
        SpaceShipOnRideController.PlanetType = 0;
        ship.LoadSceneVoid();
        Engine.Frame(0.02f);
        Assert.Equal("StageA", loaded);
    }

    [Fact]
    public void SewerStairsMoveThePlayerBetweenTheirEndsWithAHalfSecondLock()
    {
        // At x 1 the player is at end A, so prompt A shows and Floor is 1. Holding w for 0.6 s
        // moves the player once, to SpawnPositionB at x 20, and not back.
        player = At("Player", 1);
        var stairs = Wire(Make<SewerStairsController>());
        stairs.SpawnPositionB.position = new Vector3(20, 10, 0);
        Engine.Frame(0.02f);
        Assert.Equal((true, false, 1f), (stairs.PressButtonTextA.activeSelf, stairs.PressButtonTextB.activeSelf, SewerStairsController.Floor));
        Engine.Hold("w");
        Engine.Run(0.6f);
        Assert.Equal(20, player.transform.position.x);
        Assert.Equal((false, true, 2f), (stairs.PressButtonTextA.activeSelf, stairs.PressButtonTextB.activeSelf, SewerStairsController.Floor));
        Engine.Release("w");
        // A fresh press moves the player back to x 0. At x 10, away from both ends, no prompt
        // shows and Floor is 0.
        Press("w");
        Assert.Equal(0, player.transform.position.x);
        player.transform.position = new Vector3(10, 0, 0);
        Engine.Frame(0.02f);
        Assert.Equal((false, false, 0f), (stairs.PressButtonTextA.activeSelf, stairs.PressButtonTextB.activeSelf, SewerStairsController.Floor));
    }

    [Fact]
    public void SewerCoverFadesOutOnEntryAndEveryCoverSpriteReturnsOpaqueOnExit()
    {
        player = At("Player", 0);
        var sewer = Make<SewerSpriteController>();
        // The five renderers are public fields, filled by reflection before Wire runs.
        foreach (var name in new[] { "A", "B", "C", "D", "E" })
            typeof(SewerSpriteController).GetField("spriteRenderer" + name).SetValue(sewer, new GameObject(name).AddComponent<SpriteRenderer>());
        Wire(sewer);
        Engine.Frame(0.02f);
        Engine.Touch(sewer.gameObject, player);
        // While the player is inside, alpha falls to 200/255 by 0.25 s and to 0 by 0.65 s. After
        // the player leaves, one second restores all five renderers to 1.
        Engine.Run(0.25f);
        Assert.Equal(200 / 255f, sewer.spriteRendererB.color.a);
        Engine.Run(0.4f);
        Assert.Equal(0, sewer.spriteRendererB.color.a);
        Engine.Untouch(sewer.gameObject, player);
        Engine.Run(1f);
        var renderers = new[] { sewer.spriteRendererA, sewer.spriteRendererB, sewer.spriteRendererC, sewer.spriteRendererD, sewer.spriteRendererE };
        Assert.All(renderers, r => Assert.Equal(1, r.color.a));
    }

    [Fact]
    public void OverlayHidesWhileThePlayerIsInside()
    {
        player = At("Player", 0);
        var croma = Wire(Make<CromaStage0Controller>());
        Engine.Frame(0.02f);
        Engine.Touch(croma.gameObject, player);
        Engine.Frame(0.02f);
        Assert.False(croma.Croma.activeSelf);
        Engine.Untouch(croma.gameObject, player);
        Engine.Frame(0.02f);
        Assert.True(croma.Croma.activeSelf);
    }
}
