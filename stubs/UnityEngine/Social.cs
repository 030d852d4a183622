// Plain stand-in for sign-in through Unity's Social API (not a sign-in service): Authenticate
// always succeeds; the user name is the setting PLAYER_NAME, "Player" when unset.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string userName { get; }
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        private class LocalUser : ILocalUser
        {
            public string userName { get; private set; } = "";
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                userName = Environment.GetEnvironmentVariable("PLAYER_NAME") ?? "Player";
                callback(true);
            }
        }

        public static ILocalUser localUser { get; private set; } = new LocalUser();

        /// <summary>Signs out (a new program run): the next Authenticate reads the setting again.</summary>
        public static void Reset() { localUser = new LocalUser(); }
    }
}
