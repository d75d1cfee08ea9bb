/*
 * Lays out camera, background, planet and short-lived effect scripts with Make and Wire, advances
 * time through Engine, and asserts positions, zoom and lifetimes. The zoom case reads static
 * GameStatusScript and CromaController fields, so it sets them before its first frame.
 */
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
    [Fact]
    public void CameraFollowsWithinBoundsAndQTogglesTheZoom()
    {
        // Static fields keep their values from earlier tests, and the GameTest constructor resets
        // only Engine and ToEvent.
        GameStatusScript.ShipOnRide = GameStatusScript.CamZoom = 0;
        var player = new GameObject("Player") { tag = "Player" };
        var camera = Make<CameraFollowScript>();
        camera.follow = player;
        camera.minCamPos = new Vector2(0, 0);
        camera.maxCamPos = new Vector2(20, 10);
        Wire(camera);
        var indicator = Wire(Make<CameraZoomOutIndicatorController>());
        var croma = Wire(Make<CromaController>());
        CromaController.Croma = 1;
        Engine.Frame(0.02f);
        // With CamZoom at 0, the first frame is expected to give the unzoomed orthographic size of
        // 9.
        Assert.Equal(9, camera.cam.orthographicSize);
        player.transform.position = new Vector3(10, 4, 0);
        Engine.Run(3f);
        Assert.Equal(13, camera.transform.position.x, 1);
        Assert.Equal(3, camera.transform.position.y, 3);
        player.transform.position = new Vector3(50, 40, 0);
        Engine.Run(3f);
        // The player at (50, 40) lies past maxCamPos, so the camera is expected to stop exactly at
        // the bound (20, 10).
        Assert.Equal((20f, 10f), (camera.transform.position.x, camera.transform.position.y));
        Assert.Equal((false, true, true, 2.5f), (indicator.ZoomOutImage.activeSelf, indicator.ZoomInImage.activeSelf, croma.CromaCam.activeSelf, croma.CromaCam.transform.localScale.x));

        // Q is held for a single 0.01 s frame. The zoom-out is then expected to give size 12 and
        // CamZoom 1, swap the indicator images and take the croma scale from 2.5 to 3.2.
        Engine.Hold("q");
        Engine.Frame(0.01f);
        Engine.Release("q");
        Engine.Run(0.04f, 0.01f);
        Assert.Equal((12f, 1f), (camera.cam.orthographicSize, GameStatusScript.CamZoom));
        Assert.Equal((true, false, 3.2f), (indicator.ZoomOutImage.activeSelf, indicator.ZoomInImage.activeSelf, croma.CromaCam.transform.localScale.x));
        // A second press straight after the first leaves the size at 12. Only after another 0.2 s
        // does Q zoom back to 9.
        Press("q");
        Assert.Equal(12, camera.cam.orthographicSize);
        Engine.Run(0.2f);
        Press("q");
        Engine.Frame(0.02f);
        Assert.Equal((9f, 0f), (camera.cam.orthographicSize, GameStatusScript.CamZoom));
    }

    [Fact]
    public void BackgroundAndPlanetFollowTheCameraAndPlayer()
    {
        var camera = new GameObject("Camera");
        var background = Make<BGParallaxScript>();
        background.gameObject.AddComponent<SpriteRenderer>().bounds.size = new Vector3(30, 10, 0);
        background.cam = camera;
        background.parallaxEffect = 0.5f;
        var planet = Make<PlanetAFollowController>();
        planet.player = new GameObject("Player").transform;
        planet.transform.position = new Vector3(0, 7, 0);
        Engine.Frame(0.02f);
        camera.transform.position = new Vector3(10, 0, 0);
        planet.player.position = new Vector3(1, 0, 0);
        Engine.Frame(0.02f);
        // The camera moved 10 and parallaxEffect is 0.5, so the background is expected at 10 × 0.5
        // = 5. The planet takes the player's x of 1 and keeps its own y of 7.
        Assert.Equal(5, background.transform.position.x);
        Assert.Equal((1f, 7f), (planet.transform.position.x, planet.transform.position.y));
    }

    [Fact]
    public void ShortLivedEffectsRemoveThemselves()
    {
        var hit = Make<HitParticlesController>();
        var damage = Make<PlayerDamageCifraScript>();
        var recovery = Make<PlayerRecoveryCifraScript>();
        var destroy = Make<DestroyParticlesController>();
        var particles = Make<RecoveryParticlesANMTScript>();
        // The waits bracket each lifetime. The first three objects outlive 0.48 s but are gone by
        // 0.52 s, the destroy particles go between 0.52 and 0.92 s, and the recovery particles go
        // between 0.92 and 1.02 s.
        Engine.Run(0.48f);
        Assert.True(hit != null && damage != null && recovery != null);
        Engine.Run(0.04f);
        Assert.True(hit == null && damage == null && recovery == null && destroy != null);
        Engine.Run(0.4f);
        Assert.True(destroy == null && particles != null);
        Engine.Run(0.1f);
        Assert.True(particles == null);
    }
}
