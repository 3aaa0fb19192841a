#if UNITY_ANDROID
#pragma warning disable 1591

using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.OurUtils;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi.Multiplayer {
    public class Player : PlayGamesUserProfile {
        internal Player(string displayName, string playerId, string avatarUrl) :
            base(displayName, playerId, avatarUrl) {
        }
    }

}  // namespace
#endif
