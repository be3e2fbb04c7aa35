// Does the engine's part: builds a small scene from the game's classes, then calls a few of
// PlayerTrackingFunctions' jobs and prints what came back.
using System;
using Steamworks;
using UnityEngine;

// The player object carries the movement, health, inventory, rigidbody and stamina components; the
// console lines below read their health, velocity, state and item list.
GameObject Player = new GameObject("Main Character(Clone)") { tag = "Player" };
Explore_Movement Exper = Player.AddComponent<Explore_Movement>();
PlayerHeatlhScript Lifer = Player.AddComponent<PlayerHeatlhScript>();
PlayerInventory Inventory = Player.AddComponent<PlayerInventory>();
Rigidbody Body = Player.AddComponent<Rigidbody>();
Player.AddComponent<PlayerStaminaManagerScr>();
// Both values start at 20, so the first print shows the current health against a maximum of 20.
Lifer.MaxHealth = Lifer.CurrentHealth = 20;
// Thirty entries, indices 0 to 29, each with a clip named by its index, so the clip names printed
// later show which entries were played.
for (int i = 0; i < 30; i++)
{
    Exper.CharacterSounds.Add(new SoundClipBuilder { Clip = new AudioClip { name = "Liza sound " + i } });
}

GameObject Secondary = new GameObject("Secondary Au Source");
// The sound print reports each of these two sources as idle, or by the names in its Played list.
AudioSource[] Sources = { Secondary.AddComponent<AudioSource>(), Secondary.AddComponent<AudioSource>() };

GameObject Music = new GameObject("Music Box") { tag = "MusicBox" };
Music.AddComponent<AudioSource>();
Music.AddComponent<MusicBoxScript>();

GameObject Items = new GameObject("Item Database") { tag = "Item Database" };
NumberersSpawnerScr Spawner = Items.AddComponent<NumberersSpawnerScr>();
Spawner.VisualUpgradeFab = new GameObject("Visual Upgrade");

GameObject Selektor = new GameObject("Api Selektor");
Selektor.AddComponent<ApiSelektorScr>().TargetPlatform = ApiSelektorScr.Platforms.SteamBuild;
Selektor.AddComponent<SteamManager>();

PlayerTrackingFunctions Tracker = new PlayerTrackingFunctions();

Tracker.PlayerDamageAndToss(Player, 4, new Vector3(1, 1, 0), 3);
Console.WriteLine("Damage and toss: health " + Lifer.CurrentHealth + " of " + Lifer.MaxHealth + ", velocity " + Body.velocity + ", state " + Exper.Over_State);

Tracker.UpgradeTheSwordM();
Console.WriteLine("Sword upgrade: pref SwordChargeUpgrade1 = " + PlayerPrefs.GetInt("SwordChargeUpgrade1") + ", inventory " + string.Join(", ", Inventory.ItemIds) + ", shown " + Tracker.UpgradeFinderM());

Tracker.PlayPlayerSoundM(10);
// Array.ConvertAll turns each source into "idle" when it is not playing, otherwise into a
// comma-joined list of the clip names it has played.
Console.WriteLine("Sound on the secondary sources: " + string.Join(" | ", Array.ConvertAll(Sources, S => S.isPlaying ? string.Join(", ", S.Played.ConvertAll(C => C.name)) : "idle")));

bool Unlocked = Tracker.UnlockTrophyM(0);
// Reads straight from SteamUserStats under the name given for index 0, so the print can set the
// returned unlock result beside what Steam holds; Achieved stays false until stats were requested.
SteamUserStats.GetAchievement(Tracker.SteamNamesGetterM(0), out bool Achieved);
Console.WriteLine("Achievement 0 unlock: sent " + Unlocked + ", Steam holds \"" + Tracker.SteamNamesGetterM(0) + "\": " + Achieved);
