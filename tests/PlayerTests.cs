/*
 * Drives the player controller through a scripted engine and checks movement, jumping, shooting,
 * item use, damage, grabs, water, the HUD and scene handoff. Each test seeds the shared game
 * state, lays out the player and advances time with Frame, Run and Press, then reads the
 * controller's fields, its static flags and the GameStatusScript statics. The helpers keep one
 * GlidaSC in a field, so Start must run before Touch can collide it with new tagged objects. Most
 * timed checks bracket a lock or delay, with one assert just before the limit and one just after.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    GlidaSC glida;

    /// <summary>
    /// Seeds HP and MP, then sets both suit flags to the same value, so suit 1 means the suit is
    /// owned and worn. It builds the player and runs one frame before returning it.
    /// </summary>
    GlidaSC Start(float hp = 120, float mp = 300, float suit = 0)
    {
        SharedState(hp, mp);
        GameStatusScript.SuitA = GameStatusScript.SuitAUse = suit;
        glida = LayOutPlayer();
        Engine.Frame(0.02f);
        return glida;
    }

    /// <summary>
    /// Collides the player with a fresh object carrying the tag and runs a frame so the hit is
    /// handled. The object is returned so tests can check whether it was destroyed.
    /// </summary>
    GameObject Touch(string tag)
    {
        var other = new GameObject(tag) { tag = tag };
        Engine.Touch(glida.gameObject, other);
        Engine.Frame(0.02f);
        return other;
    }

    /// <summary>
    /// Grounding goes through the child named GroundCheck, not the player body, so touching that
    /// child with a Ground-tagged object is what sets PlayerCheckGround.isGrounded.
    /// </summary>
    GameObject Land()
    {
        var ground = new GameObject("Ground") { tag = "Ground" };
        Engine.Touch(Named("GroundCheck"), ground);
        Engine.Frame(0.02f);
        return ground;
    }

    [Fact]
    public void ArrowsRunAndTurnThePlayerButNotDuringAnEvent()
    {
        Start();
        Engine.Hold("left");
        Engine.Frame(0.02f);
        // Left gives velocity -12 and flips the scale to -1. Right gives 12 and scale 1.
        Assert.Equal((-12f, -1f, true), (glida.rb2D.velocity.x, glida.transform.localScale.x, GlidaSC.faceLeft));
        Engine.Release("left");
        Engine.Hold("right");
        Engine.Frame(0.02f);
        Assert.Equal((12f, 1f, false), (glida.rb2D.velocity.x, glida.transform.localScale.x, GlidaSC.faceLeft));
        // With ToEvent set, the next frame zeroes horizontal velocity even though right is still
        // held.
        GlidaSC.ToEvent = 1;
        Engine.Frame(0.02f);
        Assert.Equal(0, glida.rb2D.velocity.x);
    }

    [Fact]
    public void TheSuitRunsFaster()
    {
        Start(suit: 1);
        Engine.Hold("right");
        // With the suit, run speed is 15 instead of 12.
        Engine.Run(0.1f);
        Assert.Equal(15, glida.rb2D.velocity.x);
    }

    [Fact]
    public void JumpFromTheGroundThenOneFreshPressInTheAirAndNoThird()
    {
        Start();
        var ground = Land();
        Assert.True(PlayerCheckGround.isGrounded);
        Engine.Hold("x");
        // Leaving the ground in the same frame as the press gives an upward velocity of about 14.5
        // to 15.
        Engine.Untouch(Named("GroundCheck"), ground);
        Engine.Frame(0.02f);
        Assert.InRange(glida.rb2D.velocity.y, 14.5f, 15f);
        Engine.Run(0.1f);
        Engine.Release("x");
        Assert.False(PlayerCheckGround.isGrounded);
        // A press about a quarter second after takeoff leaves velocity below 14, so it gives no
        // lift. The press 0.2 s later reaches 16 to 17, and a third press stays under 16.
        Engine.Run(0.12f);
        Engine.Hold("x");
        Engine.Run(0.02f);
        Engine.Release("x");
        Engine.Frame(0.01f);
        Assert.InRange(glida.rb2D.velocity.y, 0f, 14f);
        Engine.Run(0.2f);
        Press("x");
        Assert.InRange(glida.rb2D.velocity.y, 16f, 17f);
        Engine.Run(0.2f);
        Press("x");
        Assert.True(glida.rb2D.velocity.y < 16f);
    }

    [Fact]
    public void ZFiresBulletsTheWayThePlayerFacesAtTheAttackRate()
    {
        Start();
        Engine.Hold("left");
        Engine.Frame(0.02f);
        Engine.Release("left");
        Engine.Hold("z");
        Engine.Frame(0.02f);
        // Facing left from the earlier step, the first bullet is a PlayerBulletScript spawned one
        // unit left of the player, and it moves left.
        var bullet = Live("Bullet").Single();
        Assert.NotNull(bullet.GetComponent<PlayerBulletScript>());
        float x = bullet.transform.position.x;
        Assert.Equal(glida.transform.position.x - 1, x, 1);
        Engine.Frame(0.02f);
        Assert.True(bullet.transform.position.x < x);
        // Holding z keeps firing: there is still one bullet 0.4 s later, and a second appears
        // within the next 0.1 s.
        Engine.Run(0.4f);
        Assert.Single(Live("Bullet"));
        Engine.Run(0.1f);
        Assert.Equal(2, Live("Bullet").Length);
        Engine.Release("z");
        // An Enemy hit destroys the bullet. After five more seconds, no bullets remain at all.
        Engine.Touch(bullet, new GameObject("Enemy") { tag = "Enemy" });
        Engine.Frame(0.02f);
        Assert.True(bullet == null);
        Engine.Run(5f);
        Assert.Empty(Live("Bullet"));
    }

    [Fact]
    public void SuitBulletsAndDespawnersAndGroundHits()
    {
        Start(suit: 1);
        // With the suit, the bullet is a PlayerBulletBScript that is past x + 1.5 after one frame.
        Press("z");
        var bullet = Live("Bullet").Single();
        Assert.NotNull(bullet.GetComponent<PlayerBulletBScript>());
        Engine.Frame(0.02f);
        Assert.True(bullet.transform.position.x > glida.transform.position.x + 1.5f);
        Engine.Touch(bullet, Make<GroundDespawnBulletsController>().gameObject);
        Engine.Frame(0.02f);
        Assert.True(bullet == null);
        // Each 0.3 s wait lets the next press spawn exactly one new bullet. Ground despawners,
        // fence despawners and Ground-tagged objects each remove it.
        Engine.Run(0.3f);
        Press("z");
        Engine.Touch(Live("Bullet").Single(), Make<FenceDespawnBulletsController>().gameObject);
        Engine.Frame(0.02f);
        Engine.Run(0.3f);
        Press("z");
        Engine.Touch(Live("Bullet").Single(), new GameObject("Ground") { tag = "Ground" });
        Engine.Frame(0.02f);
        Assert.Empty(Live("Bullet"));
    }

    [Fact]
    public void SpecialAttackCosts300MPAndLocksFor5Seconds()
    {
        // 299 MP is one short of the 300 cost, so g spawns nothing.
        Start(mp: 299);
        Press("g");
        Assert.Empty(Live("MPAttack"));
        glida.PlayerActualMP = 300;
        Engine.Hold("g");
        Engine.Frame(0.02f);
        Engine.Release("g");
        Assert.Equal(0, glida.PlayerActualMP);
        Assert.Equal(glida.SpawnMPAttack.position.x, Live("MPAttack").Single().transform.position.x);
        // MP is refilled while g stays held. It is untouched after 4.8 s and spent again by 5.1 s,
        // which brackets the 5 second lock.
        glida.PlayerActualMP = 300;
        Engine.Hold("g");
        Engine.Run(4.8f);
        Assert.Equal(300, glida.PlayerActualMP);
        Engine.Run(0.3f);
        Assert.Equal(0, glida.PlayerActualMP);
    }

    [Fact]
    public void MedPacksHealToMaxAndMPItemsRecoverMP()
    {
        Start(hp: 110, mp: 100);
        // From 110 HP, a med pack restores to the 120 maximum, not beyond, and the count becomes
        // 4.
        Press("v");
        Assert.Equal((120f, 4f), (glida.PlayerActualHP, GlidaSC.MedPack));
        Engine.Run(0.3f);
        // At full HP, a press uses no med pack.
        Press("v");
        Assert.Equal(4, GlidaSC.MedPack);
        // An MP item adds 50, taking 100 to 150. From 280 it stops at the 300 cap and still uses
        // an item.
        Press("b");
        Assert.Equal((150f, 2f), (glida.PlayerActualMP, GlidaSC.MPItem));
        glida.PlayerActualMP = 280;
        Engine.Run(0.2f);
        Press("b");
        Assert.Equal((300f, 1f), (glida.PlayerActualMP, GlidaSC.MPItem));
        // With no med packs left, v heals nothing.
        GlidaSC.MedPack = 0;
        glida.PlayerActualHP = 50;
        Press("v");
        Assert.Equal(50, glida.PlayerActualHP);
        glida.PlayerActualMP = 100;
        // ReachEnemy = 1 grants 5 MP and is back to 0 after the update.
        GlidaSC.ReachEnemy = 1;
        Engine.Run(0.2f);
        Assert.Equal((105f, 0f), (glida.PlayerActualMP, GlidaSC.ReachEnemy));
    }

    [Theory]
    [InlineData("Enemy", 0, 5)]
    [InlineData("EBullet", 1, 3)]
    [InlineData("Boss", 0, 5)]
    [InlineData("Boss06", 1, 3)]
    [InlineData("Projectil", 0, 10)]
    [InlineData("Projectil", 1, 5)]
    [InlineData("MedusaBullet", 0, 20)]
    [InlineData("MedusaBullet", 1, 10)]
    public void TouchesTakeHPThenTwoSecondsOfKnockback(string tag, float suit, float damage)
    {
        // Damage depends on tag and suit. For Projectil and MedusaBullet, the suit halves it: 10
        // to 5 and 20 to 10.
        Start(suit: suit);
        float hp = glida.PlayerActualHP;
        Touch(tag);
        Assert.Equal(hp - damage, glida.PlayerActualHP);
        // The hit also loads the PlayerDamage clip.
        Assert.Equal(glida.PlayerDamage, glida.audioSource.clip);
        // A second touch at 1.9 s costs nothing. At about 2.1 s, the same tag costs the damage
        // again.
        Engine.Run(1.9f);
        Touch(tag);
        Assert.Equal(hp - damage, glida.PlayerActualHP);
        Engine.Run(0.2f);
        Touch(tag);
        Assert.Equal(hp - 2 * damage, glida.PlayerActualHP);
    }

    [Fact]
    public void AtZeroHPThePlayerIsDefeatedAndTheMenuFollows()
    {
        Make<GameStatusScript>();
        // 4 HP against the Enemy damage of 5 ends at 0, not -1.
        Start(hp: 4);
        Touch("Enemy");
        // Defeat hides the sprite, sets PlayerDefeat and ToEvent, and sets ChangeScene to 2. After
        // that, the right arrow no longer moves the player.
        Assert.Equal((0f, false, true, 1f, 2f), (glida.PlayerActualHP, glida.spriteRenderer.enabled, GlidaSC.PlayerDefeat, GlidaSC.ToEvent, GameStatusScript.ChangeScene));
        Engine.Hold("right");
        Engine.Frame(0.02f);
        Assert.Equal(0, glida.rb2D.velocity.x);
    }

    [Fact]
    public void SmallEnemiesGrabOnlyAt90HPOrLess()
    {
        // At 91 HP, a Worm touch leaves the worm alive and starts no grab animation.
        Start(hp: 91);
        var worm = Touch("Worm");
        Engine.Frame(0.02f);
        Assert.True(worm != null);
        Assert.False(glida.animator.GetBool("HGWormABool"));
        foreach (var tag in new[] { "Elecho", "Vulge", "Worm", "Slime", "Medusa" })
        {
            // Each grabber is touched at exactly 90 HP. It is destroyed, and the animator bool
            // "HG" + tag + "ABool" becomes true.
            glida.PlayerActualHP = 90;
            var grabber = Touch(tag);
            Engine.Frame(0.02f);
            Assert.True(grabber == null);
            Assert.True(glida.animator.GetBool("HG" + tag + "ABool"));
        }
    }

    [Fact]
    public void WaterTakesHPInBurstsUnlessTheSuitIsOwned()
    {
        Start();
        // One water touch removes between 1 and 10 HP within 0.2 s, then nothing more over the
        // next 1.7 s. A touch after another 0.5 s takes HP again.
        Touch("Water");
        Engine.Run(0.2f);
        float afterBurst = glida.PlayerActualHP;
        Assert.InRange(afterBurst, 110, 119);
        Engine.Run(1.7f);
        Assert.Equal(afterBurst, glida.PlayerActualHP);
        Engine.Run(0.5f);
        Touch("Water");
        Engine.Run(0.2f);
        Assert.True(glida.PlayerActualHP < afterBurst);

        // After Reset, a fresh player wearing the suit keeps all 120 HP in water.
        Engine.Reset();
        Start(suit: 1);
        Touch("Water");
        Engine.Run(0.2f);
        Assert.Equal(120, glida.PlayerActualHP);
    }

    [Fact]
    public void WaterAtLowHPDefeatsThePlayer()
    {
        Start(hp: 4);
        // ChangeScene is cleared first, so a later reading of 2 can only come from the water
        // defeat.
        GameStatusScript.ChangeScene = 0;
        Touch("Water");
        Engine.Run(0.2f);
        Assert.Equal((0f, 2f), (glida.PlayerActualHP, GameStatusScript.ChangeScene));
    }

    [Fact]
    public void StatusPanelTogglesWithSAfterItsLockButNotDuringAnEvent()
    {
        Start();
        // While ToEvent is set, s does nothing.
        GlidaSC.ToEvent = 1;
        Press("s");
        Assert.False(glida.StatusPanel.activeSelf);
        GlidaSC.ToEvent = 0;
        // Holding s for 0.1 s opens the panel. A press just after release is ignored, and a press
        // 0.2 s later closes it.
        Engine.Hold("s");
        Engine.Run(0.1f);
        Assert.True(glida.StatusPanel.activeSelf);
        Engine.Release("s");
        Engine.Frame(0.02f);
        Press("s");
        Assert.True(glida.StatusPanel.activeSelf);
        Engine.Run(0.2f);
        Press("s");
        Assert.False(glida.StatusPanel.activeSelf);
    }

    [Fact]
    public void HudBarsSlideTowardTheRatiosAndTextsAndKeyIconsFollowTheState()
    {
        // Cuero is zeroed before Start. With 60 of 120 HP and 150 of 300 MP, both bars start at
        // 0.5.
        GlidaSC.Cuero = 0;
        Start(hp: 60, mp: 150);
        Assert.Equal((0.5f, 0.5f), (glida.PlayerHealth.fillAmount, glida.PlayerMPImage.fillAmount));
        // The HP bar moves gradually toward the new ratio: 0.7 after one second and 1 after three.
        glida.PlayerActualHP = 120;
        Engine.Run(1f);
        Assert.Equal(0.7f, glida.PlayerHealth.fillAmount, 2);
        Engine.Run(2f);
        Assert.Equal(1f, glida.PlayerHealth.fillAmount);
        // Only KeyB is set, so only its icon shows. The texts read current HP and MP, maxima of
        // 120 and 300, attack and defense of 5, and Cuero 4.
        GameStatusScript.KeyB = 1;
        GlidaSC.Cuero = 4;
        Engine.Frame(0.02f);
        Assert.Equal(("120", "150", "120", "300", "5", "5", "4"), (glida.actualHPText.text, glida.PlayerMPText.text, glida.maxHPText.text,
            glida.maxMPText.text, glida.AttackText.text, glida.DefenseText.text, glida.CueroText.text));
        Assert.Equal((false, true, false), (glida.KeyA.activeSelf, glida.KeyB.activeSelf, glida.KeyC.activeSelf));
        // Wearing the suit raises max HP to 150 and attack and defense to 6, while speed reads 5.
        GlidaSC.SuitAUse = 1;
        Engine.Frame(0.02f);
        Assert.Equal(("150", "6", "6", "5"), (glida.maxHPText.text, glida.AttackText.text, glida.DefenseText.text, glida.SpeedText.text));
    }

    [Fact]
    public void EnteringASceneTakesTheSharedStateSpawnPointAndDirection()
    {
        // State is seeded by hand instead of through Start, so spawnPositionC can be placed before
        // the first frame. PlayerSpawn 3 lands the player there at x 40, and SpriteDirection 1
        // makes the player face left.
        SharedState(hp: 77, mp: 123);
        GameStatusScript.Mineral = 6;
        GameStatusScript.MedPack = 2;
        GameStatusScript.PlayerSpawn = 3;
        GameStatusScript.SpriteDirection = 1;
        glida = LayOutPlayer();
        glida.spawnPositionC.position = new Vector3(40, 5, 0);
        Engine.Frame(0.02f);
        Assert.Equal((77f, 123f, 6f, 2f), (glida.PlayerActualHP, glida.PlayerActualMP, GlidaSC.Mineral, GlidaSC.MedPack));
        Assert.Equal(40, glida.transform.position.x, 1);
        Assert.Equal((-1f, true), (glida.transform.localScale.x, GlidaSC.faceLeft));

        GlidaSC.Hierbas = 9;
        glida.PlayerActualHP = 50;
        // A SceneChange touch writes herbs and current HP back to the shared state, with HP going
        // into both playerHP and PlayerHealthPoints.
        Touch("SceneChange");
        Assert.Equal((9f, 50f, 50f), (GameStatusScript.Hierbas, GameStatusScript.playerHP, GameStatusScript.PlayerHealthPoints));
        // CanUseTeleport is 1 only while the player overlaps the teleport.
        var teleport = Touch("Teleport");
        Assert.Equal(1, GlidaSC.CanUseTeleport);
        Engine.Untouch(glida.gameObject, teleport);
        Engine.Frame(0.02f);
        Assert.Equal(0, GlidaSC.CanUseTeleport);
    }

    [Fact]
    public void RetryLoadsHPAndMPFromTheSharedStateEachFrame()
    {
        // The retry choice replaces HP 10 with the shared 99, and MP with 88, on the next frame.
        Start(hp: 10);
        GameStatusScript.PlayerHealthPoints = 99;
        GameStatusScript.PlayerMagicPoints = 88;
        Make<PanelRetryController>().PanelRetry = new GameObject();
        Engine.Frame(0.02f);
        Named("PanelRetryController").GetComponent<PanelRetryController>().ChoiceAVoid();
        Engine.Frame(0.02f);
        Assert.Equal((99f, 88f), (glida.PlayerActualHP, glida.PlayerActualMP));
    }
}
