/*
 * Plays the menu into the lobby with the seed that leads to Temp Deletion and checks the lobby.
 * Its Virus text greets within a second, then, once a line beginning "YOU" shows, two different
 * chosen robots stand at Spawner1 and Spawner2, and within ten seconds Photos loads with exactly
 * those two marked as playing and selected.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LobbyTests
{
    [Fact]
    public void TheVirusSpeaksAndSendsTwoDifferentChosenRobotsToTempDeletion()
    {
        Play.Start(Play.TempSeed);
        Play.Do("click Character2", "click Character3", "click Character5", "click Character6", "click Start", "wait 1");
        Text virus = Play.Find<Text>("Virus");
        Assert.StartsWith("Helloooooo, I'm so glad", virus.text);
        Assert.InRange(virus.text.Length, 30, 60);
        Play.Until(() => virus.text.StartsWith("YOU"), 40);
        LobbyManager lobby = Play.Find<LobbyManager>("Lobby");
        Assert.NotEqual(lobby.player1, lobby.player2);
        Assert.Equal(GameObject.Find("Spawner1").transform.position, lobby.players[lobby.player1].transform.position);
        Assert.Equal(GameObject.Find("Spawner2").transform.position, lobby.players[lobby.player2].transform.position);
        Play.Until(() => Host.scene != "Lobby", 10);
        Assert.Equal("Photos", Host.scene);
        int[] playing = Enumerable.Range(0, 6).Where(i => Play.Single.playingCharacters[i]).ToArray();
        // Range yields the indices in rising order, so the lobby's pair is sorted before
        // comparing.
        Assert.Equal(new[] { lobby.player1, lobby.player2 }.OrderBy(i => i), playing);
        Assert.All(playing, i => Assert.True(Play.Single.selectedPlayers[i]));
    }
}
