// Stand-in for the GOG Galaxy SDK and its GogGalaxyManager script. No Galaxy client is reached:
// the user's achievements are kept in one in-memory store for as long as the manager lives.
using System.Collections.Generic;
using Galaxy.Api;
using UnityEngine;

namespace Galaxy.Api
{
    public class IStats
    {
        readonly Dictionary<string, uint> Unlocked = new Dictionary<string, uint>();
        uint Clock;

        public void RequestUserStatsAndAchievements() {
            Clock += 1;
        }

        public void GetAchievement(string Name, ref bool IsUnlocked, ref uint UnlockTime) {
            IsUnlocked = Unlocked.TryGetValue(Name, out UnlockTime);
        }

        public void SetAchievement(string Name) {
            Unlocked.TryAdd(Name, Clock);
        }
    }

    public static class GalaxyInstance
    {
        static IStats Store;

        /// <summary>Starts a new session with an empty store.</summary>
        public static void Init() {
            Store = new IStats();
        }

        public static IStats Stats() {
            return Store;
        }
    }
}

public class StatsAndAchievements
{
    public void RequestUserStatsAndAchievements() {
        GalaxyInstance.Stats().RequestUserStatsAndAchievements();
    }

    public bool GetAchievement(string Name) {
        bool Unlocked = false;
        uint UnlockTime = 0;
        GalaxyInstance.Stats().GetAchievement(Name, ref Unlocked, ref UnlockTime);
        return Unlocked;
    }

    public void SetAchievement(string Name) {
        GalaxyInstance.Stats().SetAchievement(Name);
    }
}

public class GogGalaxyManager : MonoBehaviour
{
    public static GogGalaxyManager Instance;

    public bool SignedIn;
    public StatsAndAchievements StatsAndAchievements = new StatsAndAchievements();

    public static bool IsInitialized() {
        return Instance;
    }

    public bool IsSignedIn(bool Silent) {
        return SignedIn;
    }

    void Awake() {
        GalaxyInstance.Init();
        Instance = this;
    }
}
