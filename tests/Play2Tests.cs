/*
 * These tests start Play2 through Game and move on by tapping the black tiles of row 5-8 with
 * Step. They then check tiles, texts, PlayerPrefs and printed sounds against Play2Script's fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Play2: the grid steps down one row for each step tapped; the score is the time the song took.
public class Play2Tests
{
    static Play2Script Script => (Play2Script)Host.Script;

    // Taps the black tiles of row 5-8 and waits for the grid to step down.
    static string Step() => Game.Do(Game.Black(5, 8).Select(i => "click Button" + i).Append("wait 0.1").ToArray());

    /// <summary>
    /// At most 200 steps, stopping as soon as the run ends. The extra 1.6 s lets the game-over
    /// canvas appear.
    /// </summary>
    static string PlayToTheEnd()
    {
        string shown = "";
        for (int step = 0; step < 200 && !Script.KetThuc; step++) shown += Step();
        return shown + Game.Do("wait 1.6");
    }

    [Fact]
    public void TapStepsTheGridDownAndTheLastStepEndsTheRunWithTheTime()
    {
        Game.Load("Play2", "BaiChon=7");
        Assert.Equal("BEST SCORE: ---", Game.Text("EasyGO"));
        var next = Enumerable.Range(9, 4).Select(Game.Tile).ToArray();
        // The tap itself plays nothing. After one 0.1 s wait the sound g19 plays and the grid has
        // stepped: row 9-12's tiles now sit in row 5-8, and the Blue tile is Button2.
        Assert.DoesNotContain("[audio]", Game.Do("click Button6"));
        Assert.Equal("Blue", Game.Tile(6));
        Assert.Contains("[audio] g19.wav", Game.Do("wait 0.1"));
        Assert.Equal("Blue", Game.Tile(2));
        Assert.Equal(next, Enumerable.Range(5, 4).Select(Game.Tile));
        Assert.Single(Game.Black(13, 16));

        PlayToTheEnd();
        Assert.Equal(Script.DoDaiBai, Script.BienChay);
        Assert.True(Game.Shows("CanvasGO"));
        Assert.Equal("NEW BEST SCORE", Game.Text("EasyGO"));
        Assert.Equal(Script.CrScore.ToString(), Game.Text("ScoreGO"));
        Assert.Equal(Script.CrScore, PlayerPrefs.GetInt("HighScorePlay2"));
        // The score is the time the song took, as the file's comment says. The test bounds it at 1
        // to 9998.
        Assert.InRange(Script.CrScore, 1, 9998);
    }

    [Fact]
    public void SlowerTimeKeepsTheBestAndAMissShowsThePercentDone()
    {
        // The easy best lives under HighScorePlay3, and a stored 1 is not beaten, so it stays.
        Game.Load("Play2", "BaiChon=7", "EasyMode=1", "HighScorePlay3=1");
        var shown = PlayToTheEnd();
        Assert.Contains("[sound] Finish", shown);
        Assert.Equal("BEST SCORE: 1", Game.Text("EasyGO"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighScorePlay3"));

        Game.Load("Play2", "BaiChon=7");
        for (int step = 0; step < 13; step++) Step();
        // A white tile tapped after 13 steps ends the run, and ScoreGO shows 10% of the song done.
        Game.Do("click Button" + Enumerable.Range(5, 4).First(i => Game.Tile(i) == "White"));
        Assert.True(Script.KetThuc);
        Assert.Equal("10%", Game.Text("ScoreGO"));
    }
}
