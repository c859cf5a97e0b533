/*
 * Plays Temp Deletion from a fixed seed with chosen axes held and checks its scoring. ButtonA held
 * for player 1 scores one per img picture of that player, and ButtonB held for player 2 scores one
 * per temp picture. The higher score adds one point to that robot in MrSingle, and a tie adds
 * none.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PhotosTests
{
    // Plays Temp Deletion until Scores loads; returns the two scores and every picture made.
    static (int, int, List<ImageElement>) Game(params string[] held)
    {
        Play.ToGame(Play.TempSeed, "Photos");
        Play.Do(held.Select(axis => "axis " + axis + " 1").ToArray());
        Text score1 = Play.Find<Text>("Score1"), score2 = Play.Find<Text>("Score2");
        HashSet<ImageElement> made = new HashSet<ImageElement>();
        Play.Until(() =>
        {
            // Pictures are gathered on every frame they still exist, and the set compares them by
            // reference, so each is counted once.
            foreach (ImageElement picture in Host.objects.Select(o => o.GetComponent<ImageElement>()).Where(e => e != null))
            {
                made.Add(picture);
                Assert.True(picture.transform.position.y > -11.5f, "a picture fell through the OutArea");
            }
            return Host.scene != "Photos";
        }, 80);
        Assert.Equal("Scores", Host.scene);
        Assert.Equal(20, made.Count(e => e.number == 1));
        Assert.Equal(20, made.Count(e => e.number == 2));
        return (int.Parse(score1.text), int.Parse(score2.text), made.ToList());
    }

    static int Count(List<ImageElement> made, int number, ImageElement.tipoDeImagen kind) => made.Count(e => e.number == number && e.mTipo == kind);

    /// <summary>
    /// Points(1, 0) gives {1, 0, 0, 0, 0, 0}: the test expects player 1 to be robot 0 and player 2
    /// robot 1 under this seed.
    /// </summary>
    static int[] Points(int player1, int player2) => Enumerable.Range(0, 6).Select(i => i == 0 ? player1 : i == 1 ? player2 : 0).ToArray();

    [Fact]
    public void ButtonAKeepsEveryPngOfItsPlayerAndWinsThePoint()
    {
        (int score1, int score2, List<ImageElement> made) = Game("ButtonA1");
        Assert.Equal(Count(made, 1, ImageElement.tipoDeImagen.img), score1);
        Assert.Equal(0, score2);
        Assert.Equal(Points(1, 0), Play.Single.points);

        // The same robot plays again: the pictures fall as slowly as in the first game, and its win adds a point.
        Play.Do("click Next");
        Play.FromLobby("Photos");
        Assert.Equal(5.5f, ImageElement.addedGravity);
        Play.Until(() => Host.scene != "Photos", 80);
        Assert.Equal(Points(2, 0), Play.Single.points);
    }

    [Fact]
    public void ButtonBDeletesEveryTempForAPointAndATieGivesNoPoint()
    {
        (int score1, int score2, List<ImageElement> made) = Game("ButtonB2");
        Assert.Equal(0, score1);
        Assert.Equal(Count(made, 2, ImageElement.tipoDeImagen.temp), score2);
        Assert.Equal(Points(0, 1), Play.Single.points);

        (score1, score2, _) = Game();
        Assert.Equal((0, 0), (score1, score2));
        Assert.Equal(Points(0, 0), Play.Single.points);
    }
}
