/*
 * Walks from the splash scene through the main menu into a new game, checking scene timing and the
 * new-game starting state.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SplashLoadsMainMenuAndNewGameLoadsStage0WithStartingState()
    {
        string loaded = null;
        SceneManager.sceneLoaded += scene => loaded = scene;
        // These are zeroed first, so the asserted starting values must come from the new-game
        // path.
        GameStatusScript.playerHP = GameStatusScript.playerMaxHP = GameStatusScript.MedPack = GameStatusScript.SpaceShipHP = 0;
        Scenes.Advisor();

        // The splash loads MainMenu between 4.5 and 4.7 s. New Game then loads Stage0 between 1.4
        // and 1.6 s after the press.
        Engine.Run(4.5f);
        Assert.Null(loaded);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", loaded);

        var menu = Scenes.MainMenu();
        Engine.Run(0.5f);
        menu.NewGameButton();
        Engine.Run(1.4f);
        Assert.Equal("MainMenu", loaded);
        Engine.Run(0.2f);
        Assert.Equal("Stage0", loaded);
        Assert.Equal(new[] { 120f, 120f, 300f, 300f, 5f, 3f, 230f, 20f }, new[] {
            GameStatusScript.playerHP, GameStatusScript.playerMaxHP, GameStatusScript.playerMP, GameStatusScript.playerMaxMP,
            GameStatusScript.MedPack, GameStatusScript.MPItem, GameStatusScript.SpaceShipHP, GameStatusScript.SpaceShipFuel });
    }
}
