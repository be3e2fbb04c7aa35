// Stand-in for Steamworks.NET and its SteamManager script. No Steam client is reached: the user's
// achievements are kept in memory for as long as the SteamManager that started the API lives.
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public static class SteamAPI
    {
        internal static HashSet<string> Achieved;
        internal static bool StatsReceived;

        /// <summary>Starts a new session with no achievements read yet.</summary>
        public static bool Init() {
            Achieved = new HashSet<string>();
            StatsReceived = false;
            return true;
        }
    }

    public static class SteamUserStats
    {
        public static bool RequestCurrentStats() {
            SteamAPI.StatsReceived = SteamManager.Initialized;
            return SteamAPI.StatsReceived;
        }

        /// <summary>Fails until the stats were requested; otherwise tells whether it is set.</summary>
        public static bool GetAchievement(string Name, out bool Achieved) {
            Achieved = SteamAPI.StatsReceived && SteamAPI.Achieved.Contains(Name);
            return SteamAPI.StatsReceived;
        }

        public static bool SetAchievement(string Name) {
            return SteamAPI.StatsReceived && SteamAPI.Achieved.Add(Name);
        }

        public static bool StoreStats() {
            return SteamAPI.StatsReceived;
        }
    }
}

public class SteamManager : MonoBehaviour
{
    static SteamManager Instance;

    public static bool Initialized {
        get { return Instance; }
    }

    void Awake() {
        if (Steamworks.SteamAPI.Init()) {
            Instance = this;
        }
    }
}
