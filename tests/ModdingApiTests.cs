/*
 * Checks that InitApi keeps the two libraries it is given and gives a new GameEvents on each call.
 * Also checks that each Call method runs its subscribed handlers with the arguments in the order
 * passed and does nothing when nobody has subscribed. A last test checks that Log writes the
 * message and one newline to the console. A single Fake type stands in for units and both
 * libraries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using WusModApi;
using Xunit;

public class ModdingApiTests
{
    /// <summary>
    /// Every member is empty or returns a fixed value, so the tests tell Fake instances apart only
    /// by reference.
    /// </summary>
    class Fake : IUnit, ISoundLibrary, IImageLibrary
    {
        public string Id => "";
        public bool PlayerUnit => false;
        public bool IsInGarrison => false;
        public Vector3 Target { get; set; }
        public GameObject CachedGameObject { get; set; }
        public GameObject ObjectTarget { get; set; }
        public void AddSubUnit(bool fullHp = true, bool canGivePoints = true) { }
        public void Heal(float amount, bool resurrectUnits) { }
        public AudioClip GetModSound(string name) => null;
        public void PlaySound(AudioClip clip) { }
        public void PlayMusicLoop(AudioClip clip, bool loop = true, bool fade = true) { }
        public void PlayMusicList(List<AudioClip> music) { }
        public Sprite GetModSprite(string reference) => null;
        public Texture2D GetModTexture(string reference) => null;
    }

    [Fact]
    public void InitApiHandsOnLibrariesAndNewGameEvents()
    {
        var sound = new Fake();
        var image = new Fake();
        ModdingApi.InitApi(sound, image);
        var first = ModdingApi.GameEvents;
        Assert.Same(sound, ModdingApi.SoundLibrary);
        Assert.Same(image, ModdingApi.ImageLibrary);
        // Calling again with the same libraries must still replace GameEvents.
        ModdingApi.InitApi(sound, image);
        Assert.NotSame(first, ModdingApi.GameEvents);
    }

    [Fact]
    public void TicksReachSubscribersAndNobodySubscribedDoesNothing()
    {
        var events = new GameEvents();
        // These calls come before any handler exists and must not throw, so only the later ticks
        // reach got.
        events.CallOnSecondTick(1);
        events.CallOnMinuteTick(1);
        var got = new List<string>();
        events.OnSecondTickCallback += second => got.Add("second " + second);
        events.OnMinuteTickCallback += minute => got.Add("minute " + minute);
        events.CallOnSecondTick(59);
        events.CallOnMinuteTick(2);
        Assert.Equal(new[] { "second 59", "minute 2" }, got);
    }

    [Fact]
    public void UnitEventsReachSubscribersWithTheirArgumentsInOrder()
    {
        var events = new GameEvents();
        IUnit a = new Fake(), b = new Fake();
        var got = new List<object>();
        events.OnFlagDieCallback += (dyingFlag, killer) => got.AddRange(new object[] { dyingFlag, killer });
        events.onUnitTakeDamageCallback += (damaged, attacker, amount) => got.AddRange(new object[] { damaged, attacker, amount });
        events.onSubUnitDieCallback += (subUnitOwner, killer) => got.AddRange(new object[] { subUnitOwner, killer });
        events.CallOnFlagDie(a, b);
        events.CallUnitTakeDamage(b, a, 12.5f);
        events.CallonSubUnitDie(a, b);
        // The damage event receives the units in the order b, then a, as passed. The boxed 12.5f
        // matches by value.
        Assert.Equal(new object[] { a, b, b, a, 12.5f, a, b }, got);
    }

    [Fact]
    public void LogWritesToTheEnginesLog()
    {
        var log = new StringWriter();
        // Redirecting the console lets the test read exactly what Log wrote.
        Console.SetOut(log);
        ModdingApi.Log("hello");
        Assert.Equal("hello" + Environment.NewLine, log.ToString());
    }
}
