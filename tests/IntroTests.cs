/*
 * Checks the intro sequence: it fades in, types nine lines letter by letter, swaps the speaker
 * highlight and loads Stage0 at the end, and it can be skipped with x once loading is allowed.
 * LayOut adds a sceneLoaded handler that records the scene name, then makes and wires an intro
 * with fixed lines.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class IntroTests : GameTest
{
    string loaded;

    IntroController LayOut()
    {
        SceneManager.sceneLoaded += scene => loaded = scene;
        var intro = Make<IntroController>();
        // The waits in the first test depend on these nine lines and their lengths.
        intro.lines = new[] { "uno", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve" };
        return Wire(intro);
    }

    [Fact]
    public void FadesInTypesLinesHighlightsTheSpeakerAndLoadsStage0AtTheEnd()
    {
        var intro = LayOut();
        Engine.Frame(0.02f);
        Assert.True(intro.Transition.enabled);
        Engine.Run(1.94f);
        Assert.False(intro.Transition.enabled);
        Assert.Equal("u", intro.zoneText.text);
        // At about 1.96 s the fade is off, one letter is typed, speaker A shows full red and
        // speaker B is dimmed to 94/255.
        Assert.Equal((1f, 94 / 255f), (intro.CharacterIdleA.color.r, intro.CharacterIdleB.color.r));
        Engine.Run(0.2f);
        Assert.Equal("uno", intro.zoneText.text);
        // Steps up to 100 frames until the speaker changes; the colours then swap and panel B
        // shows.
        for (int i = 0; i < 100 && intro.CharacterSprite == 0; i++) Engine.Frame(0.02f);
        Assert.Equal(1, intro.CharacterSprite);
        Assert.Equal((94 / 255f, 1f), (intro.CharacterIdleA.color.r, intro.CharacterIdleB.color.r));
        Assert.True(intro.PanelCharacterB.activeSelf);
        Assert.StartsWith("d", intro.zoneText.text);
        Engine.Run(1f);
        Assert.Equal(1, intro.CharacterSprite);
        // Nothing loads during the next 54.5 s, and Stage0 loads within the second after that.
        Engine.Run(54.5f);
        Assert.Null(loaded);
        Engine.Run(1f);
        Assert.Equal("Stage0", loaded);
    }

    [Fact]
    public void XSkipsToStage0OnceTheLoadStatusAllowsIt()
    {
        // With canLoad at 1, an x press at 0.5 s does nothing; after 2.1 s more the skip panel
        // shows and x loads Stage0.
        GameStatusScript.canLoad = 1;
        var intro = LayOut();
        Engine.Run(0.5f);
        Press("x");
        Assert.Null(loaded);
        Engine.Run(2.1f);
        Assert.True(intro.CanSkipPanel.activeSelf);
        Press("x");
        Assert.Equal("Stage0", loaded);
    }
}
