// Stand-in for the Game Jolt API package. No server is reached: a signed-in user keeps the
// trophies unlocked for it in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameJolt.API
{
    public class GameJoltAPI : MonoBehaviour
    {
        public static GameJoltAPI Instance;

        public Objects.User CurrentUser;

        void Awake() {
            Instance = this;
        }
    }

    public static class Trophies
    {
        /// <summary>Reports true when the signed-in user did not have the trophy yet.</summary>
        public static void Unlock(int Id, Action<bool> Callback) {
            Objects.User User = GameJoltAPI.Instance.CurrentUser;
            Callback(User != null && User.Trophies.Add(Id));
        }
    }
}

namespace GameJolt.API.Objects
{
    public class User
    {
        public string Name;
        public readonly HashSet<int> Trophies = new HashSet<int>();

        public User(string UserName) {
            Name = UserName;
        }

        public void SignIn() {
            GameJoltAPI.Instance.CurrentUser = this;
        }
    }
}
