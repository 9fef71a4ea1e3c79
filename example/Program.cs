// The start: plays the game's part and a mod's.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using WusModApi;

// As the game: hand the API its libraries.
var library = new Library();
// Library serves as both the sound and the image library, so one object is passed twice. InitApi
// has to run before GameEvents is read below, because each InitApi call hands out a new
// GameEvents, and handlers added to an earlier instance would not reach it.
ModdingApi.InitApi(library, library);

// As a mod: subscribe to the callbacks and use what the API hands on.
var events = ModdingApi.GameEvents;
// Counts every second tick, so with args[0] of "150" it ends at 150.
int secondTicks = 0;
events.OnSecondTickCallback += currentSecond => secondTicks++;
events.OnMinuteTickCallback += currentMinute =>
{
    ModdingApi.Log($"Minute {currentMinute}");
    // Through Library this logs "Playing sound bell" once a minute.
    ModdingApi.SoundLibrary.PlaySound(ModdingApi.SoundLibrary.GetModSound("bell"));
};
events.onUnitTakeDamageCallback += (damaged, attacker, amount) =>
{
    ModdingApi.Log($"{attacker.Id} hit {damaged.Id} for {amount}");
    // The damaged unit is healed by exactly the damage dealt, without resurrecting units.
    damaged.Heal(amount, false);
};
// Each dying sub-unit is replaced straight away on its owner.
events.onSubUnitDieCallback += (subUnitOwner, killer) => subUnitOwner.AddSubUnit();
events.OnFlagDieCallback += (dyingFlag, killer) =>
    ModdingApi.Log($"{killer.Id} took the flag of {dyingFlag.Id}, sprite {ModdingApi.ImageLibrary.GetModSprite("flag").name}");

// As the game: run the given seconds, then one unit deals the given damage to another.
int seconds = int.Parse(args[0]);
// Runs seconds 1 to the given count inclusive, so zero or a negative count fires nothing. A minute
// tick fires on each multiple of 60 and carries the minute number: a count of 150 gives minutes 1
// and 2, at seconds 60 and 120.
for (int second = 1; second <= seconds; second++)
{
    events.CallOnSecondTick(second);
    if (second % 60 == 0) events.CallOnMinuteTick(second / 60);
}
IUnit knight = new Unit { Id = "knight" }, archer = new Unit { Id = "archer" };
// The invariant culture makes "12.5" mean twelve and a half whatever the machine's locale.
events.CallUnitTakeDamage(knight, archer, float.Parse(args[1], CultureInfo.InvariantCulture));
events.CallonSubUnitDie(knight, archer);
events.CallOnFlagDie(knight, archer);
ModdingApi.Log($"{secondTicks} second ticks counted");

/// <summary>
/// Every sound and sprite is made fresh and carries the requested name, and playing only logs.
/// </summary>
class Library : ISoundLibrary, IImageLibrary
{
    public AudioClip GetModSound(string name) => new AudioClip { name = name };
    public void PlaySound(AudioClip clip) => ModdingApi.Log($"Playing sound {clip.name}");
    /// <summary>
    /// Loop and fade are ignored, and the clip is played once.
    /// </summary>
    public void PlayMusicLoop(AudioClip clip, bool loop = true, bool fade = true) => PlaySound(clip);
    public void PlayMusicList(List<AudioClip> music) => music.ForEach(PlaySound);
    public Sprite GetModSprite(string reference) => new Sprite { name = reference };
    public Texture2D GetModTexture(string reference) => new Texture2D();
}

/// <summary>
/// Stands in for a unit by logging each action. PlayerUnit and IsInGarrison are always false.
/// </summary>
class Unit : IUnit
{
    public string Id { get; set; }
    public bool PlayerUnit => false;
    public bool IsInGarrison => false;
    public Vector3 Target { get; set; }
    public GameObject CachedGameObject { get; set; }
    public GameObject ObjectTarget { get; set; }
    public void AddSubUnit(bool fullHp = true, bool canGivePoints = true) => ModdingApi.Log($"{Id} gets a sub-unit");
    public void Heal(float amount, bool resurrectUnits) => ModdingApi.Log($"{Id} is healed by {amount}");
}
