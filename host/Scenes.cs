using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out in code what the opening scenes hold, wiring the scripts' public fields as the scenes
/// would.
/// </summary>
public static class Scenes
{
    public static void Advisor()
    {
        new GameObject("Advisor").AddComponent<AdvisorController>();
        Transition();
        var status = new GameObject("GameStatus").AddComponent<GameStatusScript>();
        status.audioSource = status.gameObject.AddComponent<AudioSource>();
        status.MelodyStage = new AudioClip();
    }

    public static MenuController MainMenu()
    {
        var menu = new GameObject("Menu").AddComponent<MenuController>();
        menu.audioSource = menu.gameObject.AddComponent<AudioSource>();
        menu.soundCantSelect = new AudioClip();
        var options = new GameObject("Options").AddComponent<OptionsController>();
        options.OptionsPanel = new GameObject("OptionsPanel");
        options.ButtonOn = new GameObject("ButtonOn");
        options.ButtonOff = new GameObject("ButtonOff");
        Transition();
        return menu;
    }

    public static TransitionController Transition()
    {
        var transition = new GameObject("Transition").AddComponent<TransitionController>();
        transition.TransitionImage = new GameObject("TransitionImage");
        transition.TransitionSprite = transition.TransitionImage.AddComponent<Image>();
        return transition;
    }
}
