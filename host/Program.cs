using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The engine player's part: lays out the opening scene, runs frames, lays out each scene the
/// scripts load, clicks New Game in the menu and ends when Stage0 loads or the game quits.
/// </summary>
public static class Program
{
    public static int Main()
    {
        bool quit = false;
        MenuController menu = null;
        Application.quitting += () => quit = true;
        SceneManager.sceneLoaded += scene =>
        {
            Console.WriteLine("Scene: " + scene);
            if (scene == "MainMenu") menu = Scenes.MainMenu();
        };
        Console.WriteLine("Scene: Advisor");
        Scenes.Advisor();
        for (float time = 0; !quit && SceneManager.activeScene != "Stage0"; time += 0.02f)
        {
            if (time > 60) return 1;
            Engine.Frame(0.02f);
            if (menu != null)
            {
                Console.WriteLine("Click: New Game");
                menu.NewGameButton();
                menu = null;
            }
        }
        if (quit) return 0;
        Console.WriteLine("HP " + GameStatusScript.playerHP + "/" + GameStatusScript.playerMaxHP
            + ", MP " + GameStatusScript.playerMP + "/" + GameStatusScript.playerMaxMP
            + ", med packs " + GameStatusScript.MedPack + ", MP items " + GameStatusScript.MPItem
            + ", ship HP " + GameStatusScript.SpaceShipHP + ", ship fuel " + GameStatusScript.SpaceShipFuel);
        return 0;
    }
}
