/*
 * Covers the menu, pause, retry, options and window buttons, screen-size choices, the fade
 * overlay, the enemy tally, dialogue typing, music and GameStatusScript's save, restart and
 * single-instance behaviour. Tests drive components by calling their button methods or pressing
 * keys, and set static flags on GameStatusScript, TransitionController and GlidaSC directly to
 * create the conditions. The constructor's handler records both the last loaded scene and how many
 * loads happened, so tests can check which scene loaded and that it loaded only once.
 */
using System.IO;
using System.Text.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    string loaded;
    int loads;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own handler, name and
    /// count.
    /// </summary>
    public MenuTests()
    {
        SceneManager.sceneLoaded += scene => { loaded = scene; loads++; };
    }

    [Fact]
    public void NewGameClearsEveryProgressFlag()
    {
        // Sets flags from several groups (enemies, boxes, items, keys, bosses, suits, maps,
        // camera) to 1; NewGameButton must return every one of them to 0.
        GameStatusScript.Enemy00 = GameStatusScript.BoxHPick = GameStatusScript.ItemEStageAPick = GameStatusScript.ItemPRoomD = 1;
        GameStatusScript.ItemAStageEPick = GameStatusScript.ItemBStageEPick = GameStatusScript.ItemCStageEPick = 1;
        GameStatusScript.KeyE = GameStatusScript.Boss6 = GameStatusScript.SuitAUse = GameStatusScript.MapAReaded = GameStatusScript.CamZoom = 1;
        Scenes.MainMenu().NewGameButton();
        Assert.All(new[] { GameStatusScript.Enemy00, GameStatusScript.BoxHPick, GameStatusScript.ItemEStageAPick, GameStatusScript.ItemPRoomD,
            GameStatusScript.KeyE, GameStatusScript.Boss6, GameStatusScript.SuitAUse, GameStatusScript.MapAReaded, GameStatusScript.CamZoom,
            GameStatusScript.ItemAStageEPick, GameStatusScript.ItemBStageEPick, GameStatusScript.ItemCStageEPick }, v => Assert.Equal(0, v));
    }

    [Fact]
    public void EveryExitButtonQuits()
    {
        // Five different exit buttons, each expected to add one quit to the count.
        Assert.Equal(5, Quits(() =>
        {
            Make<MenuController>().ExitButton();
            Make<PanelPauseController>().ExitGameButton();
            Make<PanelRetryController>().ExitGameVoid();
            Make<WindowController>().CloseWindowButton();
            Make<PanelEquipSuitController>().ExitGame();
        }));
    }

    [Fact]
    public void OptionsPanelShowsAtOnceSwapsButtonsLaterAndIgnoresClicksInCooldown()
    {
        // ActivePanel shows the panel and the on button at once. A DeactivePanel called right
        // after is ignored, and 0.12 s later the buttons swap. A second DeactivePanel then hides
        // the panel, and ButtonOn returns 0.12 s after that.
        var options = Wire(Make<OptionsController>());
        Engine.Frame(0.02f);
        options.ActivePanel();
        Assert.True(options.OptionsPanel.activeSelf);
        Assert.True(options.ButtonOn.activeSelf);
        options.DeactivePanel();
        Assert.True(options.OptionsPanel.activeSelf);
        Engine.Run(0.12f);
        Assert.False(options.ButtonOn.activeSelf);
        Assert.True(options.ButtonOff.activeSelf);
        options.DeactivePanel();
        Assert.False(options.OptionsPanel.activeSelf);
        Engine.Run(0.12f);
        Assert.True(options.ButtonOn.activeSelf);
    }

    [Fact]
    public void ScreenSizesKeepTheFullscreenChoiceAndRaiseTheSaveRequest()
    {
        var status = Make<GameStatusScript>();
        status.FullScreenOnVoid();
        Assert.Equal((true, 1f), (Screen.fullScreen, GameStatusScript.fullScreenOn));
        // The 0.3 s waits separate clicks; sizes A, B and C each set their resolution, keep
        // fullscreen, store codes 1 to 3 and raise SaveGame, which is reset to 0 before each click
        // so every click has to raise it again.
        Engine.Run(0.3f);
        foreach (var (click, width, height, code) in new (System.Action, int, int, float)[] {
            (status.ScreenSizeA, 1360, 768, 1), (status.ScreenSizeB, 1280, 720, 2), (status.ScreenSizeC, 800, 600, 3) })
        {
            GameStatusScript.SaveGame = 0;
            click();
            Assert.Equal((width, height, true, code, 1f), (Screen.width, Screen.height, Screen.fullScreen, GameStatusScript.screenSize, GameStatusScript.SaveGame));
        }
        // In fullscreen ScreenSizeD leaves the code at 3; only after fullscreen is turned off does
        // it set 1024×768 windowed with code 4.
        status.ScreenSizeD();
        Assert.Equal(3, GameStatusScript.screenSize);
        Engine.Run(0.3f);
        status.FullScreenOffVoid();
        Assert.Equal((false, 0f), (Screen.fullScreen, GameStatusScript.fullScreenOn));
        Engine.Run(0.3f);
        status.ScreenSizeD();
        Assert.Equal((1024, 768, false, 4f), (Screen.width, Screen.height, Screen.fullScreen, GameStatusScript.screenSize));
    }

    [Fact]
    public void WindowButtonsSwapAndStartShowsTheButtonForTheCurrentMode()
    {
        // fullScreenOn is 1 before the first frame, so start-up shows only the off button.
        GameStatusScript.fullScreenOn = 1;
        var window = Wire(Make<WindowController>());
        Engine.Frame(0.02f);
        Assert.Equal((false, true), (window.ButtonOn.activeSelf, window.ButtonOff.activeSelf));
        window.FullScreenOffVoid();
        Assert.Equal((false, true, false), (Screen.fullScreen, window.ButtonOn.activeSelf, window.ButtonOff.activeSelf));
        window.FullScreenOnVoid();
        Assert.Equal((true, false, true), (Screen.fullScreen, window.ButtonOn.activeSelf, window.ButtonOff.activeSelf));
        // Maximizing sets WindowState 1 and shows the minimize button; windowed sets 2 and shows
        // the windowed button instead.
        window.MaximizeWindowButton();
        Assert.Equal((1f, true, false), (WindowController.WindowState, window.ButtonMinimize.activeSelf, window.ButtonWindowed.activeSelf));
        window.WindowedWindowButton();
        Assert.Equal((2f, false, true), (WindowController.WindowState, window.ButtonMinimize.activeSelf, window.ButtonWindowed.activeSelf));
    }

    [Fact]
    public void SaveRequestWritesTheStateOfThatMoment()
    {
        // A new temporary folder becomes the persistent path, so save.json can only come from this
        // test.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        string file = Path.Combine(Application.persistentDataPath, "save.json");
        var status = Make<GameStatusScript>();
        GameStatusScript.playerHP = 87;
        GameStatusScript.Cuero = 4;
        GameStatusScript.KeyA = 1;
        GameStatusScript.PlayerTotalHP = GameStatusScript.MechanicalParts = GameStatusScript.ItemAStageEPick = GameStatusScript.Boss6 = 2;
        Engine.Run(0.1f);
        // Without a save request, nothing is written in 0.1 s.
        Assert.False(File.Exists(file));
        // ScreenSizeC raises the save request, and the file exists one frame later.
        status.ScreenSizeC();
        Engine.Frame(0.02f);
        var save = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
        // Some JSON names differ from the fields: playerHP is stored as PlayerHealthPoints and
        // ItemAStageEPick as ItemAStageE.
        Assert.Equal((87f, 4f, 1f, 3f), (save.GetProperty("PlayerHealthPoints").GetSingle(), save.GetProperty("Cuero").GetSingle(),
            save.GetProperty("KeyA").GetSingle(), save.GetProperty("screenSize").GetSingle()));
        Assert.All(new[] { "PlayerTotalHP", "MechanicalParts", "ItemAStageE", "Boss6" }, name => Assert.Equal(2f, save.GetProperty(name).GetSingle()));
    }

    [Fact]
    public void OnlyTheFirstGameStateSurvivesSceneLoads()
    {
        var first = Make<GameStatusScript>();
        GameStatusScript second = null;
        // Every scene load creates a second GameStatusScript; two frames later Unity's == reports
        // it destroyed while the first one lives on.
        SceneManager.sceneLoaded += scene => second = Make<GameStatusScript>();
        SceneManager.LoadScene("Stage0");
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Assert.True(first != null);
        Assert.True(second == null);
    }

    [Fact]
    public void RestartFloatsClearsTheProgressAndTheSpeed()
    {
        GameStatusScript.PlayerSpeed = GameStatusScript.playerHP = GameStatusScript.Mineral = GameStatusScript.WeaponUpgrade = GameStatusScript.KeyB = 5;
        GameStatusScript.ItemAStageEPick = GameStatusScript.ItemBStageEPick = GameStatusScript.ItemCStageEPick = 1;
        // RestartFloats must set the speed, HP, minerals, weapon upgrade, KeyB and the three
        // StageE pick flags to 0.
        Make<GameStatusScript>().RestartFloats();
        Assert.All(new[] { GameStatusScript.PlayerSpeed, GameStatusScript.playerHP, GameStatusScript.Mineral, GameStatusScript.WeaponUpgrade, GameStatusScript.KeyB,
            GameStatusScript.ItemAStageEPick, GameStatusScript.ItemBStageEPick, GameStatusScript.ItemCStageEPick }, v => Assert.Equal(0, v));
    }

    [Fact]
    public void ChangeSceneRequestPulsesTheFadeAndReturnsToTheMenuOnce()
    {
        Make<GameStatusScript>();
        Engine.Frame(0.02f);
        // ChangeScene 2 starts the exit fade on the next frame; MainMenu loads between 1.5 and 1.7
        // s later, and after 2 s more it has still loaded only once.
        GameStatusScript.ChangeScene = 2;
        Engine.Frame(0.02f);
        Assert.Equal(1, TransitionController.ExitPanel);
        Engine.Run(1.5f);
        Assert.Null(loaded);
        Engine.Run(0.2f);
        Engine.Run(2f);
        Assert.Equal(("MainMenu", 1), (loaded, loads));
    }

    [Fact]
    public void SpacePausesAndResumesWithARealtimeCooldownButNotDuringAnEvent()
    {
        var pause = Wire(Make<PanelPauseController>());
        Engine.Frame(0.02f);
        // While ToEvent is 1, space must not pause.
        GlidaSC.ToEvent = 1;
        Press("space");
        Assert.Equal(1, Time.timeScale);
        GlidaSC.ToEvent = 0;
        // Holding space for 0.1 s pauses, and holding it 0.2 s longer does not unpause, which
        // shows a cooldown that keeps going even with timeScale at 0.
        Engine.Hold("space");
        Engine.Run(0.1f);
        Assert.Equal((0f, true, true), (Time.timeScale, PanelPauseController.Paused, pause.PanelPause.activeSelf));
        Engine.Run(0.2f);
        Engine.Release("space");
        Assert.Equal(0, Time.timeScale);
        Press("space");
        Assert.Equal(1, Time.timeScale);
        Engine.Run(0.3f);
        pause.PauseGame();
        Engine.Run(0.3f);
        pause.ContinueGameVoid();
        Assert.Equal((1f, false, false), (Time.timeScale, PanelPauseController.Paused, pause.PanelPause.activeSelf));
        // toMenuButton from a paused game puts timeScale back to 1 at once and loads MainMenu
        // within 0.2 s.
        pause.PauseGame();
        pause.toMenuButton();
        Assert.Equal(1, Time.timeScale);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", loaded);
    }

    [Fact]
    public void RetryChoicesLoadTheSavedDataOrGoBackToTheMenu()
    {
        var retry = Wire(Make<PanelRetryController>());
        Engine.Frame(0.02f);
        // Choice A only raises LoadData; choice B loads MainMenu between 1.5 and 1.7 s later.
        retry.ChoiceAVoid();
        Assert.Equal(1, GameStatusScript.LoadData);
        retry.ChoiceBVoid();
        Engine.Run(1.5f);
        Assert.Null(loaded);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", loaded);
    }

    [Fact]
    public void FadeOverlayRunsEachOfItsThreeRequests()
    {
        var fade = Scenes.Transition();
        Engine.Frame(0.02f);
        // ExitPanel sets ToEvent at once, holds a fully opaque image for 1 s, then clears ToEvent
        // within 0.4 s more.
        TransitionController.ExitPanel = 1;
        Engine.Frame(0.02f);
        Assert.Equal(1, GlidaSC.ToEvent);
        Engine.Run(1f);
        Assert.Equal((1f, true, 1f), (GlidaSC.ToEvent, fade.TransitionImage.activeSelf, fade.TransitionSprite.color.a));
        Engine.Run(0.4f);
        Assert.Equal(0, GlidaSC.ToEvent);

        // StartStages shows the opaque image at once and fades it to alpha 0 and hidden within 1.2
        // s, with ToEvent at 0.
        TransitionController.StartStages = 1;
        Engine.Frame(0.02f);
        Assert.Equal((true, 1f), (fade.TransitionImage.activeSelf, fade.TransitionSprite.color.a));
        Engine.Run(1.2f);
        Assert.Equal((false, 0f, 0f), (fade.TransitionImage.activeSelf, fade.TransitionSprite.color.a, GlidaSC.ToEvent));

        // ClearLevel brings the opaque image back within 1.5 s.
        TransitionController.ClearLevel = 1;
        Engine.Run(1.5f);
        Assert.Equal((true, 1f), (fade.TransitionImage.activeSelf, fade.TransitionSprite.color.a));
    }

    [Fact]
    public void EnemyTallyOpensAndClosesWithEAndShowsTheKills()
    {
        var tally = Wire(Make<PanelOfEnemiesController>());
        GameStatusScript.Enemy00 = 7;
        GameStatusScript.ES3ToESpace = 2;
        // While PlayerDefeat is true, e does nothing; otherwise e opens the tally with Enemy00 and
        // ES3ToESpace shown as "7" and "2".
        GlidaSC.PlayerDefeat = true;
        Press("e");
        Assert.False(tally.PanelofEnemies.activeSelf);
        GlidaSC.PlayerDefeat = false;
        Press("e");
        Assert.True(tally.PanelofEnemies.activeSelf);
        Assert.Equal(("7", "2"), (tally.Enemy00text.text, tally.ESW3ToESpacetext.text));
        Engine.Run(0.3f);
        Press("e");
        Assert.False(tally.PanelofEnemies.activeSelf);
        // After the close and a 0.2 s wait, holding e for 0.25 s opens the tally again.
        Engine.Run(0.2f);
        Engine.Hold("e");
        Engine.Run(0.25f);
        Assert.True(tally.PanelofEnemies.activeSelf);
    }

    [Fact]
    public void DialogueTypesLetterByLetterAdvancesAndStopsAtTheLastLine()
    {
        var text = Wire(Make<GameTextScript>());
        text.lines = new[] { "Hola", "Adios" };
        Engine.Frame(0.02f);
        // StartDialogue shows the first letter at once and sets OnText to 1.
        text.StartDialogue();
        Assert.Equal(("H", 1f), (text.zoneText.text, GameTextScript.OnText));
        Engine.Run(0.1f);
        // The first NextText moves to "Adios"; the second comes on the last line and leaves
        // "Adios" shown.
        text.NextText();
        Engine.Run(0.6f);
        text.NextText();
        Assert.Equal("Adios", text.zoneText.text);
        text.StartDialogue();
        Engine.Run(0.1f);
        // ClearText empties the text and OnText is 0 within 0.5 s.
        text.ClearText();
        Engine.Run(0.5f);
        Assert.Equal(("", 0f), (text.zoneText.text, GameTextScript.OnText));
        // The static Hierbas value is copied into Hierbasfloat on the next frame.
        GameTextScript.Hierbas = 6;
        Engine.Frame(0.02f);
        Assert.Equal(6, text.Hierbasfloat);
    }

    [Fact]
    public void StageMelodyLoopsAndTheFrameRateIsCappedAt60()
    {
        var music = Wire(Make<MusicStageController>());
        Make<FPSLimitScript>();
        var status = Wire(Make<GameStatusScript>());
        Engine.Frame(0.02f);
        // The stage music plays MelodyStage looping after one frame, and FPSLimitScript sets the
        // target frame rate to 60.
        Assert.Equal((music.MelodyStage, true, true), (music.audioSource.clip, music.audioSource.loop, music.audioSource.isPlaying));
        Assert.Equal(60, Application.targetFrameRate);
        status.PlayMelodyVoid();
        Assert.Equal((status.MelodyStage, true), (status.audioSource.clip, status.audioSource.loop));
    }
}
