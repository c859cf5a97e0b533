using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes by the same typed commands that the start takes.
public static class Play
{
    /// <summary>
    /// Each seed fixes Random, so the lobby's draws repeat from run to run.
    /// </summary>
    public const int TempSeed = 9, RulesSeed = 2;

    public static MrSingleton Single => Find<MrSingleton>("MrSingle");

    /// <summary>
    /// This throws NullReferenceException when no active object has the name.
    /// </summary>
    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static void Start(int seed)
    {
        Host.Reset();
        Random.InitState(seed);
        Program.Start();
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Assert.True(Program.Command(line), line);
    }

    public static void Until(System.Func<bool> done, float seconds)
    {
        // done is checked before each frame, so it stops early and runs at most seconds /
        // deltaTime frames.
        for (int i = 0; i < seconds / Time.deltaTime && !done(); i++) Host.Frame();
    }

    // Chooses the first four robots, lets the lobby send them to its game and starts it.
    public static void ToGame(int seed, string game)
    {
        Start(seed);
        Do("click Character1", "click Character2", "click Character3", "click Character4", "click Start");
        FromLobby(game);
    }

    // Lets the lobby send the chosen robots to its game and starts it.
    public static void FromLobby(string game)
    {
        Until(() => Host.scene != "Lobby", 60);
        Assert.Equal(game, Host.scene);
        // The new scene was built at the end of the last frame, so this frame runs its Start calls
        // before the checks.
        Host.Frame();
        // Photos takes two of the first four robots and every other game takes one.
        Assert.Equal(game == "Photos" ? 2 : 1, Single.playingCharacters.Take(4).Count(playing => playing));
    }
}
