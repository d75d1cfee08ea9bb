/*
 * Exercises the enemy, turret, projectile and particle scripts against a tagged player object and
 * tagged hitting objects. Tagged makes prefabs whose running clones Live can count, and Hit
 * touches an enemy with a fresh tagged object at its x and runs one frame. Enemy00 in
 * GameStatusScript is static, so the tests that check it reset it first. Near compares float pairs
 * within 0.01.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EnemyTests : GameTest
{
    GameObject player;

    static GameObject Tagged(string tag)
    {
        var p = Engine.Prefab(tag);
        p.tag = tag;
        return p;
    }

    /// <summary>
    /// The hitting object is a new object placed at the enemy's x, and one frame lets the collision
    /// be handled.
    /// </summary>
    static void Hit(Component enemy, string tag)
    {
        Engine.Touch(enemy.gameObject, At(tag, enemy.transform.position.x));
        Engine.Frame(0.02f);
    }

    E00Script GroundEnemy(float playerX)
    {
        player = At("Player", playerX);
        var enemy = Make<E00Script>();
        enemy.ProjectilPrefab = Tagged("Projectil");
        enemy.HitParticles = Tagged("Hit");
        enemy.EnDefPartic = Tagged("Defeat");
        enemy.ItemCuero = Tagged("ItemCuero");
        enemy.RandomDrop = new float[1];
        // Zero gravity keeps the enemy on the player's line at y 0.
        Wire(enemy).rb2D.gravityScale = 0;
        return enemy;
    }

    [Fact]
    public void GroundEnemyChasesShootsEvery3SecondsAndFacesThePlayer()
    {
        // The enemy starts at 0 with the player at 5. After two frames it is expected to have
        // moved toward positive x, to face the player with scale x -1, and to have fired once.
        var enemy = GroundEnemy(5);
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Assert.True(enemy.transform.position.x > 0);
        Assert.Equal(-1, enemy.transform.localScale.x);
        Assert.Single(Live("Projectil"));
        // One projectile at 2.94 s and two at 3.14 s bracket the 3 s firing interval.
        Engine.Run(2.9f);
        Assert.Single(Live("Projectil"));
        Engine.Run(0.2f);
        Assert.Equal(2, Live("Projectil").Length);
        // With the player far away at -20, the enemy stops but still turns to face it.
        player.transform.position = new Vector3(-20, 0, 0);
        Engine.Frame(0.02f);
        float x = enemy.transform.position.x;
        Engine.Run(0.2f);
        Assert.Equal((x, 1f), (enemy.transform.position.x, enemy.transform.localScale.x));
        // A player only 1.5 ahead also leaves the enemy standing still.
        player.transform.position = new Vector3(x + 1.5f, 0, 0);
        Engine.Run(0.2f);
        x = enemy.transform.position.x;
        Engine.Run(0.2f);
        Assert.Equal(x, enemy.transform.position.x);
    }

    [Fact]
    public void GroundEnemyTakesHitsWithKnockbackAndDropsLeatherAtZero()
    {
        GameStatusScript.Enemy00 = 0;
        var enemy = GroundEnemy(30);
        Engine.Frame(0.02f);
        // A Bullet is expected to leave 8 HP. A second Bullet straight away changes nothing. After
        // 0.2 s a BulletB takes it to 3, and MPAttack then defeats it, dropping one leather item
        // and defeat particles and adding 1 to Enemy00.
        Hit(enemy, "Bullet");
        Assert.Equal(8, enemy.actualHP);
        Assert.Single(Live("Hit"));
        Assert.Equal(enemy.soundDamage, enemy.audioSource.clip);
        Hit(enemy, "Bullet");
        Assert.Equal(8, enemy.actualHP);
        Engine.Run(0.2f);
        Hit(enemy, "BulletB");
        Assert.Equal(3, enemy.actualHP);
        Hit(enemy, "MPAttack");
        Assert.Equal((1, 1, 1f), (Live("ItemCuero").Length, Live("Defeat").Length, GameStatusScript.Enemy00));
        Engine.Run(0.1f);
        Assert.True(enemy == null);
    }

    [Fact]
    public void TwoGroundEnemiesInOneSceneAreBothDefeated()
    {
        GameStatusScript.Enemy00 = 0;
        // Two enemies of each class are defeated, and Enemy00 must count all four.
        DefeatEach(new[] { GroundEnemy(30), GroundEnemy(30) }, new[] { "BulletB", "MPAttack" }, 0.3f);
        DefeatEach(new[] { Variant(0), Variant(0) }, new[] { "BulletB", "BulletB" }, 0.3f);
        Assert.Equal(4f, GameStatusScript.Enemy00);
    }

    E00Script1 Variant(int randomItem)
    {
        player = At("Player", 30);
        var enemy = Make<E00Script1>();
        enemy.ItemCuero = Tagged("ItemCuero");
        enemy.RandomDrop = new float[1];
        enemy.RandomItem = randomItem;
        return Wire(enemy);
    }

    /// <summary>Defeats each enemy in turn with the same hits, waiting out the knockback between hits.</summary>
    static void DefeatEach(Component[] enemies, string[] hits, float gap)
    {
        Engine.Frame(0.02f);
        foreach (var enemy in enemies)
            foreach (var hit in hits)
            {
                Hit(enemy, hit);
                Engine.Run(gap);
            }
        // Every enemy must be gone once its hits are done, not only the first of a class.
        Assert.All(enemies, enemy => Assert.True(enemy == null));
    }

    [Fact]
    public void TheVariantTakes2FromMPAttackAndDropsOnlyWhenItsRandomItemIs1()
    {
        GameStatusScript.Enemy00 = 0;
        foreach (int randomItem in new[] { 0, 1 })
        {
            var enemy = Variant(randomItem);
            Engine.Frame(0.02f);
            for (int i = 0; i < 4; i++)
            {
                // Each MPAttack is expected to take 2 HP, giving 8, 6, 4 and 2, and the fifth
                // defeats it.
                Hit(enemy, "MPAttack");
                Assert.Equal(8 - 2 * i, enemy.actualHP);
            }
            Hit(enemy, "MPAttack");
            // The drop count equals RandomItem: none for 0 and one for 1. Enemy00 is static and
            // survives Engine.Reset, so the two defeats add up to 2.
            Assert.Equal(randomItem, Live("ItemCuero").Length);
            Engine.Reset();
        }
        Assert.Equal(2, GameStatusScript.Enemy00);
    }

    [Fact]
    public void EnemyShotsHeadForThePlayerAndExpire()
    {
        player = At("Player", 10, 3);
        var projectile = Activated<E00ProjectilController>();
        var bullet = Make<EnemyBulletController>();
        bullet.EBulletParticles = Engine.Prefab("Particles");
        bullet.EBulletParticles.tag = "Particles";
        bullet.EBulletParticles.AddComponent<EnemyBulletParticlesController>();
        Wire(bullet);
        var homing = Activated<DestroyObjectController>();
        Engine.Frame(0.02f);
        player.transform.position = new Vector3(-10, 3, 0);
        Engine.Run(0.2f);
        // The projectile travels along x only and is expected near (3.3, 0), not following the
        // player's move to -10.
        Assert.Equal((3.3f, 0f), (projectile.transform.position.x, projectile.transform.position.y), new Near());
        Assert.True(bullet.transform.position.x > 2 && bullet.transform.position.y > 0);
        Assert.True(homing.transform.position.x < 0);
        // Particle counts are ranges because of how many spawns fall within the run.
        Assert.InRange(Live("Particles").Length, 2, 3);
        Engine.Run(0.8f);
        Assert.True(homing == null);
        Assert.InRange(Live("Particles").Length, 4, 6);
        // The projectile is destroyed when it touches the player. The bullet is gone within
        // another 2 s, and a projectile left alone is gone after 2.02 s.
        Engine.Touch(projectile.gameObject, player);
        Engine.Frame(0.02f);
        Assert.True(projectile == null);
        Engine.Run(2f);
        Assert.True(bullet == null);

        var lasting = Activated<E00ProjectilController>();
        Engine.Run(2.02f);
        Assert.True(lasting == null);
    }

    [Fact]
    public void ParticlesRemoveThemselves()
    {
        var projectile = Make<ProjectilParticlesController>();
        var bullet = Make<EnemyBulletParticlesController>();
        var ship = Wire(Make<SpaceShipRecoverParticlesController>());
        // Lifetimes are bracketed the same way: projectile particles go by 0.3 s, bullet particles
        // between 0.3 and 0.55 s, and ship particles fade and are gone by 1.25 s.
        Engine.Run(0.3f);
        Assert.True(projectile == null && bullet != null);
        Engine.Run(0.25f);
        Assert.True(bullet == null && ship != null);
        Assert.True(ship.spriteRenderer.color.a < 1);
        Engine.Run(0.7f);
        Assert.True(ship == null);
    }

    [Fact]
    public void TurretBobsChasesAttacksWithItsThreePatternsAndDropsMetal()
    {
        // Seeding the random generator makes the turret's random choices repeat on every run.
        Random.InitState(3);
        var turret = (EnemyTorretaElectronicController)Turret(typeof(EnemyTorretaElectronicController));
        Engine.Frame(0.02f);
        // The turret is expected to bob: touching PointA flips gravityScale from -0.01 to 0.01 and
        // zeroes its vertical speed, and PointB flips it back.
        Assert.Equal(-0.01f, turret.rb2D.gravityScale);
        Hit(turret, "PointA");
        Assert.Equal((0.01f, 0f), (turret.rb2D.gravityScale, turret.rb2D.velocity.y));
        Hit(turret, "PointB");
        Assert.Equal(-0.01f, turret.rb2D.gravityScale);
        Engine.Reset();

        // With the player at 8, within reach, the turret moves toward it within 0.2 s.
        var chaser = Turret(typeof(EnemyTorretaElectronicController), 8);
        Engine.Run(0.2f);
        Assert.True(chaser.transform.position.x > 0.3f);
        Engine.Reset();

        // With the player at 4.5, beyond rangePersecution 4, the turret is expected to stay at x 0
        // for all 1000 frames of 0.02 s while it keeps attacking.
        player = At("Player", 4.5f);
        turret = Make<EnemyTorretaElectronicController>();
        turret.rangePersecution = 4;
        turret.RandomAttack = new int[3];
        turret.RandomDrop = new float[1];
        turret.ProjectilA = Tagged("A");
        turret.ProjectilB = Tagged("B");
        turret.ProjectilC = Tagged("C");
        turret.ItemMetal = Tagged("ItemMetal");
        turret.EnDefPartic = Tagged("Defeat");
        turret.RandomItem = 1;
        Wire(turret);
        int a = 0, b = 0, c = 0;
        for (int i = 0; i < 1000; i++)
        {
            Engine.Frame(0.02f);
            // A is tracked by its peak live count, which must be a non-zero multiple of 5. B and C
            // are summed over frames and only need to appear.
            a = System.Math.Max(a, Live("A").Length);
            b += Live("B").Length;
            c += Live("C").Length;
        }
        Assert.Equal(0, turret.transform.position.x, 2);
        Assert.True(a > 0 && a % 5 == 0 && b > 0 && c > 0);
        Assert.Equal(turret.soundEnemy, turret.audioSource.clip);

        // A Bullet is expected to leave 12 HP and a BulletB 7, with 0.2 s between hits. MPAttack
        // then defeats it, and RandomItem 1 yields a metal drop.
        Hit(turret, "Bullet");
        Assert.Equal(12, turret.actualHP);
        Engine.Run(0.2f);
        Hit(turret, "BulletB");
        Assert.Equal(7, turret.actualHP);
        Engine.Run(0.2f);
        Hit(turret, "MPAttack");
        Assert.Equal((1, 1), (Live("ItemMetal").Length, Live("Defeat").Length));
        Engine.Run(0.1f);
        Assert.True(turret == null);
    }

    [Theory]
    [InlineData(typeof(EnemyTorretaElectronicController))]
    [InlineData(typeof(EnemyTorretaElectronicAController))]
    public void ATurretInALaterSceneTakesDamageAfterAnotherWasDestroyed(System.Type type)
    {
        dynamic first = Turret(type);
        Engine.Frame(0.02f);
        Hit(first, "MPAttack");
        Engine.Run(0.3f);
        Hit(first, "MPAttack");
        Engine.Run(0.3f);
        Hit(first, "MPAttack");
        Engine.Run(0.2f);
        Assert.True(first == null);

        // When the scene loads, the handler lays a new turret of the same class, and that turret
        // must still take damage, giving 12 HP after a Bullet.
        SceneManager.sceneLoaded += scene => Turret(type);
        SceneManager.LoadScene("StageA");
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        // Lay names the object after its type, and dynamic lets actualHP be read from either
        // turret class.
        dynamic second = Named(type.Name).GetComponent<Component>().gameObject.GetComponent<MonoBehaviour>();
        Hit(second, "Bullet");
        Assert.Equal(12f, (float)second.actualHP);
    }

    [Fact]
    public void TwoTurretsOfOneClassInOneSceneAreBothDefeated()
    {
        DefeatEach(new[] { Turret(typeof(EnemyTorretaElectronicController)), Turret(typeof(EnemyTorretaElectronicController)) }, new[] { "MPAttack", "MPAttack", "MPAttack" }, 0.3f);
    }

    [Theory]
    [InlineData(typeof(EnemyTorretaElectronicController))]
    [InlineData(typeof(EnemyTorretaElectronicAController))]
    public void ATurretDefeatedInItsAttackLeavesTheOthersChasing(System.Type type)
    {
        // The far turret starts at -4 while a second turret near the player is defeated. After 0.5
        // s the far one must have moved past -3.5.
        var far = Turret(type, 4);
        far.transform.position = new Vector3(-4, 0, 0);
        DefeatEach(new[] { Turret(type, 4) }, new[] { "MPAttack", "MPAttack", "MPAttack" }, 0.3f);
        Engine.Run(0.5f);
        Assert.True(far.transform.position.x > -3.5f);
    }

    /// <summary>
    /// Lay calls the callback while the object is still inactive, so RandomDrop and RandomAttack
    /// are in place before the turret activates. Both classes must have public fields with these
    /// names.
    /// </summary>
    Component Turret(System.Type type, float playerX = 30)
    {
        player = At("Player", playerX);
        return Lay(type, turret =>
        {
            type.GetField("RandomDrop").SetValue(turret, new float[1]);
            type.GetField("RandomAttack").SetValue(turret, new int[1]);
        });
    }

    [Fact]
    public void Stage0ItemAppearsAtTwoKillsAndWRunsTheFiveStepAnimation()
    {
        // One in Enemy00 keeps the item and button text hidden, and 2 shows them.
        GameStatusScript.Enemy00 = 1;
        player = At("Player", 2);
        var stage = Wire(Make<Stage0Controller>());
        var hg = Wire(Make<E00HGController>());
        Engine.Frame(0.02f);
        Assert.False(stage.HGAPrefab.activeSelf);
        Assert.False(hg.ButtonText.activeSelf);
        Assert.Equal("1", hg.CifraText.text);
        GameStatusScript.Enemy00 = 2;
        Engine.Frame(0.02f);
        Assert.True(stage.HGAPrefab.activeSelf && hg.ButtonText.activeSelf);
        // Holding W is expected to step HG1 to HG2 at 5 s with soundHG1, reach HG3 at 10 s, HG4 at
        // 13 s with soundHG2 and HG5 at 14 s.
        Engine.Hold("w");
        Engine.Frame(0.02f);
        Assert.True(hg.animator.GetBool("HG1"));
        Engine.Run(5f);
        Assert.Equal((false, true, hg.soundHG1), (hg.animator.GetBool("HG1"), hg.animator.GetBool("HG2"), hg.audioSource.clip));
        Engine.Run(5f);
        Assert.True(hg.animator.GetBool("HG3"));
        Engine.Run(3f);
        Assert.Equal((true, hg.soundHG2), (hg.animator.GetBool("HG4"), hg.audioSource.clip));
        Engine.Run(1f);
        Assert.True(hg.animator.GetBool("HG5"));
        // Two seconds after W is released, HG5 is off, PlayAnimation is 0 and the counter text
        // reads 2.
        Engine.Release("w");
        Engine.Run(2f);
        Assert.Equal((false, 0f), (hg.animator.GetBool("HG5"), hg.PlayAnimation));
        Assert.Equal("2", hg.CifraText.text);
    }
}

/// <summary>
/// Each of the two floats must lie within 0.01. GetHashCode returns 0 for every pair, so only
/// Equals decides.
/// </summary>
class Near : System.Collections.Generic.IEqualityComparer<(float, float)>
{
    public bool Equals((float, float) a, (float, float) b) => System.Math.Abs(a.Item1 - b.Item1) < 0.01 && System.Math.Abs(a.Item2 - b.Item2) < 0.01;
    public int GetHashCode((float, float) a) => 0;
}
