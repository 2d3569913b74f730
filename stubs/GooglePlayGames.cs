// Stand-in for Google Play Games for Unity (namespaces GooglePlayGames, GooglePlayGames.BasicApi): signs in a
// local player, keeps the best reported score per leaderboard, answers the player's rank among the kept scores
// and prints the boards on standard output for the leaderboard UI. State ends with the engine's reset.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart { PlayerCentered }

    public enum LeaderboardCollection { Public }

    public enum LeaderboardTimeSpan { AllTime }

    public class LeaderboardScoreData
    {
        internal LeaderboardScoreData(IScore playerScore) { PlayerScore = playerScore; }

        public IScore PlayerScore { get; }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;

        static PlayGamesPlatform() { Engine.Resetting += () => instance = null; }

        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        readonly LocalUser user = new LocalUser();
        // leaderboard id -> player id -> best score
        readonly Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>>();

        PlayGamesPlatform() { }

        public ILocalUser localUser => user;

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!user.authenticated) { callback?.Invoke(false); return; }
            if (!boards.TryGetValue(board, out var scores)) boards[board] = scores = new Dictionary<string, long>();
            if (!scores.TryGetValue(user.id, out long best) || score > best) scores[user.id] = score;
            callback?.Invoke(true);
        }

        /// <summary>
        /// Start, row count, collection and time span are ignored. The result carries only the
        /// player's own score, not the rows of other players that the real call fetches.
        /// </summary>
        public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
                               LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            int rank = 0;   // 0: the player has no score on this board
            if (user.authenticated && boards.TryGetValue(leaderboardId, out var scores) && scores.TryGetValue(user.id, out long mine))
                rank = 1 + scores.Values.Count(s => s > mine);
            callback?.Invoke(new LeaderboardScoreData(new Score(rank)));
        }

        public void ShowLeaderboardUI()
        {
            if (boards.Count == 0) Console.WriteLine("leaderboards: no scores");
            foreach (var board in boards)
            {
                Console.WriteLine("leaderboard " + board.Key);
                int rank = 1;
                foreach (var entry in board.Value.OrderByDescending(e => e.Value))
                    Console.WriteLine("  " + rank++ + ". " + entry.Key + " " + entry.Value);
            }
        }

        sealed class LocalUser : ILocalUser
        {
            public readonly string id = "local player";

            public bool authenticated { get; private set; }

            /// <summary>
            /// Sign-in succeeds at once, every time, under a fixed player id. On the real platform
            /// it can fail or be cancelled.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback?.Invoke(true);
            }
        }

        sealed class Score : IScore
        {
            public Score(int rank) { this.rank = rank; }

            public int rank { get; }
        }
    }
}
