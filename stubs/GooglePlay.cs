// Stand-in for the Google Play games plug-in (sign-in and leaderboards): connect() signs in at once,
// scores are kept for the run, best per leaderboard, and showing a board prints it.
using System;
using System.Collections.Generic;

public abstract class SA_Singleton<T> where T : class, new()
{
    static T created;
    public static T instance => created ??= new T();
    internal static void Forget() => created = null;
}

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    public static GPConnectionState state { get; private set; } = GPConnectionState.STATE_DISCONNECTED;

    public void connect() => state = GPConnectionState.STATE_CONNECTED;

    internal static void Reset()
    {
        state = GPConnectionState.STATE_DISCONNECTED;
        Forget();
        SA_Singleton<GooglePlayManager>.Forget();
    }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    readonly Dictionary<string, long> best = new Dictionary<string, long>();

    public void SubmitScoreById(string leaderboardId, long score)
    {
        if (!best.TryGetValue(leaderboardId, out var old) || score > old) best[leaderboardId] = score;
    }

    public void ShowLeaderBoardById(string leaderboardId) =>
        Console.WriteLine("leaderboard " + leaderboardId + ": " + (best.TryGetValue(leaderboardId, out var score) ? score.ToString() : "no score"));
}
