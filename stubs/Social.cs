// Stand-in for Unity's Social API and the Play Games sign-in and leaderboard service behind it
// (GooglePlayGames): sign-in always succeeds; scores and achievements are printed and answered true.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; } = new GooglePlayGames.PlayGamesLocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("[social] score " + score + " to " + board);
            callback(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("[social] achievement " + achievementID + " " + progress + "%");
            callback(true);
        }

        public static void ShowLeaderboardUI() => Console.WriteLine("[social] leaderboard shows");
    }
}

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static void Activate() => Console.WriteLine("[social] Play Games activated");
    }

    class PlayGamesLocalUser : ILocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("[social] signed in");
            callback(true);
        }
    }
}
