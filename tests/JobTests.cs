/*
 * Steps the Scene.Load scene in 0.1-second frames with held keys and asserts on objects found by
 * name; xUnit makes a new instance per test, so each test starts from Scene.Load.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    public JobTests() => Scene.Load();

    static GameObject[] Named(string name) => [.. Engine.scene.Where(go => go.name == name)];

    static void Play(int frames, string keys = "")
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame(0.1f, keys);
    }

    [Fact]
    public void PlayerWalksTheDiagonalAtSpeedAndKeepsItsFacingWhenIdle()
    {
        var player = Named("Player")[0].transform;
        Play(10, "WD");
        Play(5);
        // Ten 0.1 s frames at speed 5 are one second, so length 5 means the diagonal is no faster
        // than one axis.
        Assert.Equal(5, player.position.Length(), 3);
        Assert.Equal(player.position.X, player.position.Z, 3);
        // A 45° yaw has a quaternion Y of sin 22.5° ≈ 0.3827.
        Assert.Equal(0.3827, player.rotation.Y, 3); // turned 45°
    }

    [Fact]
    public void LauncherFiresAtOnceAndEveryTwoSecondsAndMissilesExplodeOnThePlayer()
    {
        Play(1);
        Assert.Single(Named("Misil(Clone)"));
        Play(59);
        Assert.Single(Named("Misil(Clone)"));
        Assert.Equal(2, Named("Explosion(Clone)").Count(go => go.transform.position.Length() <= 1));
    }

    [Fact]
    public void MissilesIgnoreOtherTagsAndAreGoneSixSecondsAfterLaunch()
    {
        // The capital P makes the tag differ from "player".
        Named("Player")[0].tag = "Player";
        Play(100);
        Assert.Equal((3, 0), (Named("Misil(Clone)").Length, Named("Explosion(Clone)").Length));
    }

    [Fact]
    public void TurretEasesTowardThePlayerAndEAndRSwitchItOffAndOn()
    {
        var torreta = Named("Torreta")[0];
        Play(1, "E");
        var rotation = torreta.transform.rotation;
        Assert.InRange(rotation.Y, -0.3f, -0.01f);
        Play(3);
        // Update runs only on active objects, so the switched-off turret keeps its rotation.
        Assert.Equal((false, rotation), (torreta.activeSelf, torreta.transform.rotation));
        Play(2, "R");
        Assert.NotEqual(rotation, torreta.transform.rotation);
    }
}
