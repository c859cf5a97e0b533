/*
 * Checks the menu scene through typed commands. Start leaves Menu with four characters chosen but
 * not with three, and a second click unchooses a character. The credits are gone soon after
 * fifteen seconds, and the MrSingle object keeps its choices through a trip to Lobby and back
 * while no second copy stays.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheStartButtonLoadsTheLobbyOnlyWithFourCharactersChosen()
    {
        Play.Start(1);
        Play.Do("click Character1", "click Character2", "click Character3", "click Start");
        Assert.Equal("Menu", Host.scene);
        Play.Do("click Character5", "click Start");
        Assert.Equal("Lobby", Host.scene);
        // Clicking Character5 set index 4, so the click names count from one while selectedPlayers
        // counts from zero.
        Assert.Equal(new[] { true, true, true, false, true, false }, Play.Single.selectedPlayers);
    }

    [Fact]
    public void ASecondClickUnchoosesACharacter()
    {
        Play.Start(1);
        Play.Do("click Character1", "click Character2", "click Character3", "click Character4", "click Character4", "click Start");
        Assert.Equal("Menu", Host.scene);
        // A chosen character's image is white and an unchosen one is black.
        Assert.Equal(Color.white, Play.Find<Image>("Character3").color);
        Assert.Equal(Color.black, Play.Find<Image>("Character4").color);
        Assert.False(Play.Single.selectedPlayers[3]);
    }

    [Fact]
    public void TheCreditsHideThemselvesAfterFifteenSeconds()
    {
        Play.Start(1);
        Play.Do("wait 14.9");
        // GameObject.Find skips inactive objects, so the null below holds whether Credits was
        // deactivated or destroyed.
        Assert.NotNull(GameObject.Find("Credits"));
        Play.Do("wait 0.2");
        Assert.Null(GameObject.Find("Credits"));
    }

    [Fact]
    public void MrSingleKeepsTheChosenRobotsThroughScenesAndASecondOneIsDestroyed()
    {
        Play.Start(1);
        MrSingleton single = Play.Single;
        Play.Do("click Character1", "click Character2", "click Character3", "click Character4", "click Start");
        Assert.Equal("Lobby", Host.scene);
        Assert.Same(single, Play.Single);
        SceneManager.LoadScene("Menu");
        Play.Do("wait 0.04");
        // Host.objects also lists inactive objects, so this counts every MrSingle still present,
        // not only active ones.
        Assert.Single(Host.objects, o => o.name == "MrSingle");
        Assert.Same(single, MrSingleton.instance);
        Assert.True(single.selectedPlayers.Take(4).All(chosen => chosen));
    }
}
