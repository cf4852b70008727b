/*
 * Xunit tests that rebuild the example scene in the constructor, step it with Scene.Frame and
 * check what the scripts did to positions, the object list, static flags, the prefs file and
 * console output. Load clears only the object list, so time and static fields carry over from
 * earlier tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Example;

public class JobTests
{
    readonly Transform player;

    public JobTests()
    {
        Load();
        player = GameObject.Find("Player").transform;
    }

    [Fact]
    public void TrackGrowsOneSegmentAtATime()
    {
        var level = Find<GenerateLevel>("Player");
        Scene.Frame();
        // By now curTerr refers to the newly made segment, not to the Track object.
        var segment = level.curTerr.transform;
        Assert.Equal(new Vector3(0.23f, 0, 50), segment.position);
        Assert.Equal(-90, segment.eulerAngles.y);
        Assert.Same(level.transform, segment.GetComponent<DestroySegment>().Player);
        int count = Scene.objects.Count;
        Scene.Frame();
        // Each later frame adds exactly one object to the scene.
        Assert.Equal(count + 1, Scene.objects.Count);
        Assert.Equal(100, level.curTerr.transform.position.z);
    }

    [Fact]
    public void SegmentAsksOnceAndGoesWhenPassed()
    {
        Scene.Frame();
        Assert.True(GenerateLevel.stroyLevel);
        Scene.Frame();
        // stroyLevel is set on the first frame and cleared on the next.
        Assert.False(GenerateLevel.stroyLevel);
        player.position = new Vector3(0, 0, 79);
        Scene.Frame();
        Assert.NotNull(GameObject.Find("Track"));
        player.position = new Vector3(0, 0, 80);
        Scene.Frame();
        // Removal happens at the end of the frame, so Track is already gone when Find runs after
        // the frame at z 80.
        Assert.Null(GameObject.Find("Track"));
    }

    [Fact]
    public void BonusGoesOnlyWhenFarBehind()
    {
        // Both positions are 100 from the bonus at z 20, so the bonus goes only when the player is
        // past it, not at a given distance alone.
        player.position = new Vector3(0, 0, -80);
        Scene.Frame();
        Assert.NotNull(GameObject.Find("Bonus"));
        player.position = new Vector3(0, 0, 120);
        Scene.Frame();
        Assert.Null(GameObject.Find("Bonus"));
    }

    [Fact]
    public void BodyFliesFasterEachFrame()
    {
        var body = Find<Rigidbody>("Body");
        Scene.Frame();
        float first = body.velocity.y;
        Scene.Frame();
        Assert.True(first > 0 && body.velocity.y > first);
    }

    [Fact]
    public void KeyStartsBullAndEndsTutorial()
    {
        // Deleting the file makes the read see only this run's save.
        File.Delete("PlayerPrefs.txt");
        Scene.Frame();
        Input.anyKey = true;
        Scene.Frame();
        // anyKey is static, so it is cleared to keep the press out of later tests.
        Input.anyKey = false;
        Assert.True(Find<BullMove>("Bull").enabled);
        Assert.Contains("MacReq=1", File.ReadAllLines("PlayerPrefs.txt"));
        Assert.Null(GameObject.Find("Tutorial"));
    }

    [Fact]
    public void LowTimeBarTurnsRedAndTicks()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Each PlayOneShot writes one newline-ended line, so the count of lines equals the count
        // of ticks.
        int Ticks() => output.ToString().Split('\n').Length - 1;
        Find<UISlider>("TimeBar").value = 0.2f;
        Scene.Frame();
        var alpha = Find<TweenAlpha>("TimeBar");
        Assert.Equal(Color.red, Find<TweenColor>("TimeBar").to);
        Assert.True(alpha.enabled && alpha.to == 0.07f);
        // At 0.02 s per frame, 25 frames cover 0.5 s: one tick has played by frame 25 and a second
        // by frame 27.
        for (int i = 0; i < 24; i++) Scene.Frame();
        Assert.Equal(1, Ticks());
        Scene.Frame();
        Scene.Frame();
        Assert.Equal(2, Ticks());
        // Pausing through the menu's Instance should switch the alpha tween off on the next frame.
        NGameMenu.Instance.State = NGameMenu.NGameMenuState.Pause;
        Scene.Frame();
        Assert.False(alpha.enabled);
    }
}
