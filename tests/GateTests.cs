/*
 * Drives gate, scene-door and hint components through simulated frames, key holds and player
 * moves, and checks that each opens, closes, plays its clip or loads a stage under the right
 * conditions. Each test places a player, lays the component under test and advances one 0.02 s
 * frame through Gate, then moves the player with Walk or holds keys while the engine runs. Most
 * assertions read public fields by reflection, so one theory can cover several controller types
 * whose field names differ. Static key and status flags on GameStatusScript are set before a gate
 * is laid, since they decide whether it opens.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GateTests : GameTest
{
    /// <summary>
    /// Replaced on every Gate call, and moved by Walk.
    /// </summary>
    GameObject player;
    /// <summary>
    /// Written by the sceneLoaded handlers in the scene-gate test, and null until a load happens,
    /// which is what the locked pass asserts.
    /// </summary>
    string loaded;

    /// <summary>
    /// Creates the player before laying the component, then hands the optional callback to Lay so
    /// fields such as rigidbody halves or a spawn transform are filled before the first 0.02 s
    /// frame runs.
    /// </summary>
    Component Gate(Type type, float playerX, Action<Component> before = null)
    {
        player = At("Player", playerX);
        var c = Lay(type, before);
        Engine.Frame(0.02f);
        return c;
    }

    /// <summary>
    /// Fails with an exception if the type has no public field of that name, because GetField then
    /// returns null.
    /// </summary>
    static GameObject Obj(Component c, string name) => (GameObject)c.GetType().GetField(name).GetValue(c);

    /// <summary>
    /// Moves the player along x at y 0 and runs one frame so the gate's distance check sees the new
    /// position.
    /// </summary>
    void Walk(float x)
    {
        player.transform.position = new Vector3(x, 0, 0);
        Engine.Frame(0.02f);
    }

    /// <summary>
    /// The last column says whether the collider comes back after the player walks away: true for
    /// GateA and GateF, false for GateE, whose collider field keeps its spelling "ColaiderFence".
    /// </summary>
    [Theory]
    [InlineData(typeof(GateAController), "KeyA", "ClosedText", "ColliderFence", "openSound", true)]
    [InlineData(typeof(GateFController), "KeyA", "TextClosed", "ColliderDoor", "GateSound", true)]
    [InlineData(typeof(GateEController), "KeyB", "TextClosed", "ColaiderFence", "GateSound", false)]
    public void KeyDoorsOpenWithWOnlyWithTheirKey(Type type, string key, string closedText, string collider, string sound, bool closesAgain)
    {
        // With the key at 0, holding w for 0.3 s must only show the closed text and leave both the
        // collider and the closed sprite active.
        typeof(GameStatusScript).GetField(key).SetValue(null, 0f);
        var gate = Gate(type, 0.5f);
        Engine.Hold("w");
        Engine.Run(0.3f);
        Assert.True(Obj(gate, closedText).activeSelf);
        Assert.True(Obj(gate, collider).activeSelf && Obj(gate, "GateClose").activeSelf);
        Engine.Release("w");

        typeof(GameStatusScript).GetField(key).SetValue(null, 1f);
        Engine.Frame(0.02f);
        Engine.Hold("w");
        Engine.Run(0.3f);
        Engine.Release("w");
        // One tuple checks three states together: closed sprite hidden, open sprite shown,
        // collider off.
        Assert.Equal((false, true, false), (Obj(gate, "GateClose").activeSelf, Obj(gate, "GateOpen").activeSelf, Obj(gate, collider).activeSelf));
        // The open clip's field name differs per type (openSound or GateSound), so it is read by
        // the name passed in the row.
        Assert.Equal(gate.GetType().GetField(sound).GetValue(gate), ((AudioSource)gate.GetType().GetField("audioSource").GetValue(gate)).clip);
        // After 2 s and a walk to x 10, all three gates show the closed sprite again, but only the
        // rows marked true restore the collider.
        Engine.Run(2f);
        Walk(10);
        Assert.Equal(closesAgain, Obj(gate, collider).activeSelf);
        Assert.True(Obj(gate, "GateClose").activeSelf);
    }

    [Fact]
    public void GateGOpensByItselfWhenTheKeyWasHeldAtStart()
    {
        // KeyA is set before the gate is laid, so the gate must open within 0.2 s without any key
        // press and play GateSound.
        GameStatusScript.KeyA = 1;
        var gate = (GateGController)Gate(typeof(GateGController), 0.5f);
        Engine.Run(0.2f);
        Assert.Equal((true, false, gate.GateSound), (gate.GateOpen.activeSelf, gate.ColliderDoor.activeSelf, gate.audioSource.clip));
        // With KeyA back at 0, a freshly laid gate stays shut and shows its closed text.
        GameStatusScript.KeyA = 0;
        gate = (GateGController)Gate(typeof(GateGController), 0.5f);
        Engine.Run(0.2f);
        Assert.Equal((false, true, true), (gate.GateOpen.activeSelf, gate.ColliderDoor.activeSelf, gate.TextClosed.activeSelf));
    }

    [Theory]
    [InlineData(typeof(GateBController))]
    [InlineData(typeof(GateDController))]
    public void PlainDoorsOpenOnApproachAndCloseOnLeaving(Type type)
    {
        // The player starts at x 10, out of range, then walks to 0.5; the door opens within 0.2 s
        // without any key and closes on the single frame after the player walks back.
        var gate = Gate(type, 10);
        Walk(0.5f);
        Engine.Run(0.2f);
        Assert.Equal((false, true), (Obj(gate, "GateClose").activeSelf, Obj(gate, "GateOpen").activeSelf));
        Walk(10);
        Assert.Equal((true, false), (Obj(gate, "GateClose").activeSelf, Obj(gate, "GateOpen").activeSelf));
    }

    /// <summary>
    /// Puts a new Rigidbody2D with zero gravity into each half field, so only the gate's own
    /// movement changes its y. Types without such a field are skipped, which is why the scene gates
    /// can be given this callback too.
    /// </summary>
    static void Halves(Component c)
    {
        foreach (var half in new[] { "rb2DUp", "rb2DLow" })
        {
            if (c.GetType().GetField(half) == null) continue;
            var body = new GameObject(half).AddComponent<Rigidbody2D>();
            body.gravityScale = 0;
            c.GetType().GetField(half).SetValue(c, body);
        }
    }

    /// <summary>
    /// Reads the current y position of the named half's rigidbody.
    /// </summary>
    static float Y(Component c, string half) => ((Rigidbody2D)c.GetType().GetField(half).GetValue(c)).position.y;

    [Theory]
    [InlineData(typeof(GateCController))]
    [InlineData(typeof(GateC1Controller))]
    [InlineData(typeof(GateC2Controller))]
    [InlineData(typeof(GateC3Controller))]
    [InlineData(typeof(GateC4Controller))]
    [InlineData(typeof(GateC5Controller))]
    [InlineData(typeof(GateC6Controller))]
    [InlineData(typeof(GateC7Controller))]
    public void SlidingGatesOpenWithWAndCloseWhenThePlayerIs15Away(Type type)
    {
        // Starting at x 3, the gate must show its button text right after the first frame.
        var gate = Gate(type, 3, Halves);
        var audio = (AudioSource)type.GetField("audioSource").GetValue(gate);
        Assert.True(Obj(gate, "ButtonText").activeSelf);
        Engine.Hold("w");
        Engine.Run(0.1f);
        Engine.Release("w");
        // After a 0.1 s hold of w and 0.86 s more, the upper half sits near y 6 and the lower near
        // −6, within the Near tolerance.
        Engine.Run(0.86f, 0.005f);
        Assert.Equal((6f, -6f), (Y(gate, "rb2DUp"), Y(gate, "rb2DLow")), new Near());
        Assert.Equal(type.GetField("soundOpen").GetValue(gate), audio.clip);
        // At x 16 the halves slide back to y 0 within 0.62 s, the closed object shows and the
        // close clip replaces the open one.
        Walk(16);
        Engine.Run(0.62f);
        Assert.Equal((0f, 0f), (Y(gate, "rb2DUp"), Y(gate, "rb2DLow")), new Near());
        Assert.True(Obj(gate, "GateClosed").activeSelf);
        Assert.Equal(type.GetField("soundClose").GetValue(gate), audio.clip);
        // A second opening from x 3 shows Upper; at x 14 the gate stays open, so the upper half is
        // still exactly at 6 after 0.5 s.
        Walk(3);
        Press("w");
        Engine.Run(1.2f);
        Assert.True(Obj(gate, "Upper").activeSelf);
        Walk(14);
        Engine.Run(0.5f);
        Assert.Equal(6f, Y(gate, "rb2DUp"));
    }

    /// <summary>
    /// Rows give the key flag (null when none is needed), the stage to load, and the spawn index
    /// and sprite direction the gate must write.
    /// </summary>
    [Theory]
    [InlineData(typeof(Gate06Controller), null, "StageBoss6Fight", 2f, 1f)]
    [InlineData(typeof(GateHController), "KeyE", "StageBoss6Fight", 0f, 0f)]
    [InlineData(typeof(GateIController), "KeyE", "StageInstalationB", 5f, 1f)]
    [InlineData(typeof(GateRoom06Controller), null, "StageBoss06Room", 0f, 0f)]
    public void SceneGatesRunTheFadeSetTheSpawnAndLoadTheirStage(Type type, string key, string stage, float spawn, float direction)
    {
        SceneManager.sceneLoaded += scene => loaded = scene;
        // Both values start at 9, so a row expecting 0 shows that the gate wrote the 0 itself.
        GameStatusScript.PlayerSpawn = GameStatusScript.SpriteDirection = 9;
        // Keyed gates first run with KeyE at 0, where pressing w and waiting 2.5 s must load
        // nothing; after Reset the handler is added again and KeyE is set to 1 for the real run.
        if (key != null)
        {
            GameStatusScript.KeyE = 0;
            Gate(type, 1, Halves);
            Press("w");
            Engine.Run(2.5f);
            Assert.Null(loaded);
            Engine.Reset();
            SceneManager.sceneLoaded += scene => loaded = scene;
            GameStatusScript.KeyE = 1;
        }
        // Counts the loads, so the final check shows the stage loads once even though w is held
        // for several frames.
        int loads = 0;
        SceneManager.sceneLoaded += scene => loads++;
        // DontDestroyOnLoad keeps the gate and player alive through the stage load, so the run
        // keeps going after the scene changes.
        UnityEngine.Object.DontDestroyOnLoad(Gate(type, 1, Halves).gameObject);
        UnityEngine.Object.DontDestroyOnLoad(player);
        Engine.Hold("w");
        Engine.Frame(0.02f);
        // One frame with w held must already raise both the exit fade request and the event flag
        // to 1.
        Assert.Equal((1f, 1f), (TransitionController.ExitPanel, GlidaSC.ToEvent));
        Engine.Run(0.12f);
        Engine.Release("w");
        Engine.Run(2.5f);
        Assert.Equal((stage, spawn, direction, 1), (loaded, GameStatusScript.PlayerSpawn, GameStatusScript.SpriteDirection, loads));
    }

    [Theory]
    [InlineData(typeof(TutorialColliderAController))]
    [InlineData(typeof(TutorialColliderBController))]
    [InlineData(typeof(TutorialColliderCController))]
    [InlineData(typeof(TutorialColliderDController))]
    [InlineData(typeof(TutorialColliderEController))]
    [InlineData(typeof(TutorialColliderFController))]
    [InlineData(typeof(TutorialColliderGController))]
    [InlineData(typeof(TutorialColliderHController))]
    [InlineData(typeof(TutorialColliderIController))]
    [InlineData(typeof(TutorialColliderJController))]
    [InlineData(typeof(TutorialColliderKController))]
    [InlineData(typeof(EndTrialVersionController))]
    public void HintsShowWhileThePlayerIsInsideTheTrigger(Type type)
    {
        // EndTrialVersionController keeps its text in TrialText; every other hint type uses
        // TutorialTexts.
        var hint = Gate(type, 0);
        var text = Obj(hint, type == typeof(EndTrialVersionController) ? "TrialText" : "TutorialTexts");
        // Only TutorialColliderAController starts with its text visible. After 3.6 s every hint is
        // hidden, then trigger enter and exit show and hide it, each within one frame.
        Assert.Equal(type == typeof(TutorialColliderAController), text.activeSelf);
        Engine.Run(3.6f);
        Assert.False(text.activeSelf);
        Engine.Touch(hint.gameObject, player);
        Engine.Frame(0.02f);
        Assert.True(text.activeSelf);
        Engine.Untouch(hint.gameObject, player);
        Engine.Frame(0.02f);
        Assert.False(text.activeSelf);
    }

    [Theory]
    [InlineData(typeof(TutorialDoorController))]
    [InlineData(typeof(TutorialStairsController))]
    public void TutorialDoorAndStairsMoveThePlayerBetweenTheirEnds(Type type)
    {
        // The callback puts SpawnPositionB on a new object at (20, 10) before the first frame.
        var door = Gate(type, 1, c => { type.GetField("SpawnPositionB").SetValue(c, At("B", 20, 10).transform); });
        Assert.True(Obj(door, "PressButtonTextA").activeSelf);
        // Holding w for 0.6 s from x 1 must move the player onto point B; after release, one press
        // of w brings x back to 0.
        Engine.Hold("w");
        Engine.Run(0.6f);
        Assert.Equal((20f, 10f), (player.transform.position.x, player.transform.position.y));
        Engine.Release("w");
        Press("w");
        Assert.Equal(0f, player.transform.position.x);
    }
}
