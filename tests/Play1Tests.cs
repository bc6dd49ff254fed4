/*
 * Each test starts Play1 through Game with settings in PlayerPrefs, types taps and waits, then
 * checks tile sprite names, button heights, canvas flags, texts, PlayerPrefs and the bracketed
 * lines the stubs print. Fields of the running script are read through Script. Game.Load clears
 * PlayerPrefs and resets timeScale, so each Load is a new device.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Play1: tiles scroll down; each black tile is tapped before its row leaves the screen.
public class Play1Tests
{
    /// <summary>
    /// The cast throws unless the last Load was Play1.
    /// </summary>
    static Play1Script Script => (Play1Script)Host.Script;

    [Fact]
    public void FirstTapStartsTheRunAndRowsComeBackAtTheTopWithTheNextStep()
    {
        // Button6 is the black tile of the row at y 720. The first tap plays g37, turns the tile
        // Blue, hides the guide and starts the scroll.
        Game.Load("Play1", "BaiChon=3");
        var played = Game.Do("click Button6");
        Assert.Contains("[audio] g37.wav", played);
        Assert.Equal("Blue", Game.Tile(6));
        Assert.Equal(1, Script.CrScore);
        Assert.False(Game.Shows("CanvasGuide"));
        Assert.True(Game.Y(6) < 720);

        // After 24 frames row 1 has come back above row 17. Its black tiles are two, a chord.
        Game.Do("wait 0.4");
        Assert.True(Game.Y(1) > Game.Y(17));
        var chord = Game.Black(1, 4);
        Assert.Equal(2, chord.Length);
        Game.Do("click Button11", "click Button14", "click Button20");
        Assert.DoesNotContain("[audio]", Game.Do("click Button" + chord[0]));
        // Only the chord's second tap sounds, yet the score counts all six tapped tiles: Button6,
        // 11, 14, 20 and both chord tiles.
        Assert.Contains("[audio] g49.wav", Game.Do("click Button" + chord[1]));
        Assert.Equal(6, Script.CrScore);

        // Game.Play taps every lowest black row once it falls below y 600, so five seconds of it
        // must not end the run.
        Game.Play(5);
        Assert.False(Script.KetThuc);
        Assert.True(Script.CrScore > 20);
    }

    [Fact]
    public void TileScrolledOffTheBottomEndsTheRunAndTheGameOverCanvasFollows()
    {
        Game.Load("Play1", "BaiChon=3", "Diamonds=10");
        // With no tap after Button6, Button11's row scrolls off within 1.2 s. The run ends with
        // score 1 and the grid halted at Button9 = 240.
        var shown = Game.Do("click Button6", "wait 1.2");
        Assert.True(Script.KetThuc);
        Assert.Equal("Button11", Script.ButtonBiBlink);
        Assert.Equal(240f, Game.Y(9));
        foreach (var sample in new[] { "g11", "g21", "g31" }) Assert.Contains("[audio] " + sample + ".wav", shown);
        Assert.Equal("1", Game.Text("ScoreGO"));
        Assert.False(Game.Shows("CanvasGO"));
        // Six 0.05 s waits sample Button11, which flips between Black and Red while the game-over
        // canvas is still hidden.
        var blink = Enumerable.Range(0, 6).Select(_ => { shown += Game.Do("wait 0.05"); return Game.Tile(11); });
        Assert.Equal(new[] { "Black", "Red" }, blink.Distinct().OrderBy(s => s));

        shown += Game.Do("wait 1.5");
        Assert.True(Game.Shows("CanvasGO"));
        Assert.False(Game.Shows("CanvasPlay"));
        // Diamonds go from 10 to 11, and the score 1 beats the unset best.
        Assert.Equal("11", Game.Text("TextDiamonds"));
        Assert.Equal("NEW BEST SCORE", Game.Text("EasyGO"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighScorePlay1"));
        Assert.Contains("[sound] HighScore", shown);
        Assert.Contains("[ad] interstitial", shown);
    }

    [Fact]
    public void WhiteTileSkippedBlackTileOrHalfTappedChordEndsTheRun()
    {
        Game.Load("Play1", "BaiChon=3", "HighScorePlay1=5");
        // Button10 is white and in Button11's row. Tapping it ends the run, and the stored best of
        // 5 stays, shown as "BEST SCORE: 5".
        var shown = Game.Do("click Button6", "click Button10", "wait 1.6");
        Assert.Equal("Button10", Script.ButtonBiBlink);
        Assert.True(Game.Shows("CanvasGO"));
        Assert.Equal("BEST SCORE: 5", Game.Text("EasyGO"));
        Assert.Equal(5, PlayerPrefs.GetInt("HighScorePlay1"));
        Assert.Contains("[sound] Fail", shown);

        Game.Load("Play1", "BaiChon=3");
        // Tapping Button14 while Button11 is still untapped ends the run on Button11.
        Game.Do("click Button6", "click Button14");
        Assert.True(Script.KetThuc);
        Assert.Equal("Button11", Script.ButtonBiBlink);

        Game.Load("Play1", "BaiChon=3");
        Game.Do("click Button6", "wait 0.4", "click Button11", "click Button14", "click Button20");
        var chord = Game.Black(1, 4);
        // With one chord tile tapped the run holds for 0.1 s, and it ends by 0.25 s on the
        // untapped tile.
        Game.Do("click Button" + chord[0], "wait 0.1");
        Assert.False(Script.KetThuc);
        Game.Do("wait 0.15");
        Assert.True(Script.KetThuc);
        Assert.Equal("Button" + chord[1], Script.ButtonBiBlink);
    }

    [Fact]
    public void NoAdsBoughtSkipsTheInterstitialAndEasyModeKeepsItsOwnBest()
    {
        foreach (var (scene, easyBest, hardBest) in new[] { ("Play1", "HighScorePlay0", "HighScorePlay1"), ("Play3", "HighScorePlay4", "HighScorePlay5") })
        {
            Game.Load(scene, "BaiChon=3", "EasyMode=1", "DaNoAds=1");
            // Button5 is the white tile beside Button6. With EasyMode the best goes to the easy
            // key, the hard key stays 0, and DaNoAds=1 leaves out the interstitial.
            var shown = Game.Do("click Button6", "click Button5", "wait 2");
            Assert.True(Game.Shows("CanvasGO"));
            Assert.DoesNotContain("[ad] interstitial", shown);
            Assert.Equal(1, PlayerPrefs.GetInt(easyBest));
            Assert.Equal(0, PlayerPrefs.GetInt(hardBest));
        }
    }

    [Fact]
    public void StepAndColumnIndexesWrapToTheStart()
    {
        foreach (var scene in new[] { "Play1", "Play3" })
        {
            Game.Load(scene, "BaiChon=3");
            // dynamic reaches the same public fields on Play1Script and Play3Script. Starting both
            // at their last value, they are back at 0 after the tap and 0.35 s.
            dynamic script = Host.Script;
            script.BienChayMau = script.DoDaiBai - 1;
            script.PosRD = 100;
            Game.Do("click Button6", "wait 0.35");
            Assert.Equal(0, script.BienChayMau);
            Assert.Equal(0, script.PosRD);
            Assert.Equal(new[] { 2 }, Game.Black(1, 4));
        }
    }
}
