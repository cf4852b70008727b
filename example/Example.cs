/*
 * Builds a small scene from the game's scripts, plays 300 frames while moving the player forward
 * and draining the time bar, then prints what the scripts changed. Load clears Scene.objects and
 * creates every named object, and Main and the tests then reach them by name through Find.
 */
using System;
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        Load();
        var player = GameObject.Find("Player").transform;
        // Input.anyKey is set before the loop and cleared after the first frame, so the scripts
        // see a key press on frame 1 only.
        Input.anyKey = true;
        for (int frame = 1; frame <= 300; frame++)
        {
            Scene.Frame();
            Input.anyKey = false;
            // At 0.5 per frame the player reaches z 150 on frame 300.
            player.position = new Vector3(0, 0, frame * 0.5f);
            // The slider falls linearly, for example 0.5 after frame 150 and 0.2 after frame 240,
            // and the scripts read it on the following frame.
            Find<UISlider>("TimeBar").value = 1 - frame / 300f;
        }
        Console.WriteLine($"track ends at z {Find<GenerateLevel>("Player").curTerr.transform.position.z}, bonus gone: {GameObject.Find("Bonus") == null}, "
            + $"body rises at {Find<Rigidbody>("Body").velocity.y}, BullMove on: {Find<BullMove>("Bull").enabled}, bar red: {Find<TweenColor>("TimeBar").to == Color.red}");
    }

    /// <summary>
    /// If no object has the name, GameObject.Find gives null and the GetComponent call throws; a
    /// missing component gives the default of T.
    /// </summary>
    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static void Load()
    {
        // Only the object list is cleared, so Scene.time and static fields keep their values
        // across calls.
        Scene.Load();
        var player = new GameObject("Player");
        var level = player.AddComponent<GenerateLevel>();
        level.curTerr = new GameObject("Track");
        level.curTerr.AddComponent<DestroySegment>().Player = player.transform;
        var segment = new GameObject("Segment");
        segment.AddComponent<DestroySegment>();
        // Taken out of the list, Segment never ticks and cannot be found, so it serves as a
        // prefab; its DestroySegment has still had Awake.
        Scene.objects.Remove(segment);
        // All four entries are the same prefab, so whichever index is picked, the result is a copy
        // of Segment.
        level.TerrPrefab = new[] { segment, segment, segment, segment };
        var bonus = new GameObject("Bonus");
        bonus.transform.position = new Vector3(0, 0, 20);
        bonus.AddComponent<deleteBonus>().player = player.transform;
        new GameObject("Body").AddComponent<Rigidbody>().gameObject.AddComponent<fly>();
        new GameObject("Bull").AddComponent<BullMove>().enabled = false;
        new GameObject("Tutorial").AddComponent<Mac2000>();
        new GameObject("Menu").AddComponent<NGameMenu>();
        // The countdown tick is the only clip, so any other name passed to SoundPlayer.Play plays
        // nothing.
        new GameObject("Sound").AddComponent<SoundPlayer>().clips = new[] { new AudioClip { name = "TimerCountdown-0.5s" } };
        var bar = new GameObject("TimeBar");
        // flicker is added, and its Awake runs, before the slider exists and is assigned to sl.
        bar.AddComponent<flicker>().sl = bar.AddComponent<UISlider>();
        bar.AddComponent<TweenAlpha>();
        bar.AddComponent<TweenColor>();
    }
}
