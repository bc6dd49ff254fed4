/*
 * Most tests loop over the three scenes, load each through Game with the PlayerPrefs a device
 * would hold, and check the bracketed lines the stubs print, along with PlayerPrefs and canvases.
 * Reload keeps PlayerPrefs where Load wipes them, which the tests use to check what happens on a
 * second start.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// What every play scene does: its start, the song pick, pause, the buttons of the quit and
// game-over canvases, and Play Games.
public class SceneTests
{
    static readonly string[] Scenes = { "Play1", "Play2", "Play3" };

    [Fact]
    public void SceneStartShowsTheSongModeAndOpeningTilesAndLoadsTheSamplesOnce()
    {
        foreach (var (scene, easy) in new[] { ("Play1", 0), ("Play2", 1), ("Play3", 0) })
        {
            // Each scene's best key for the mode chosen is set to 7: HighScorePlay1 for Play1
            // hard, HighScorePlay3 for Play2 easy, HighScorePlay5 for Play3 hard.
            var shown = Game.Load(scene, "BaiChon=4", "EasyMode=" + easy, "HighScorePlay" + (scene == "Play1" ? 1 : scene == "Play2" ? 3 : 5) + "=7") + Game.Do("show");
            Assert.Contains("[ad] banner", shown);
            Assert.Contains("TextSong=[Don't Look Down] TextMode=[" + (easy == 1 ? "Tiles Easy" : "Tiles Hard") + "] TextDiamonds=[0] EasyGO=[BEST SCORE: 7]", shown);
            Assert.Contains("canvases: CanvasPlay CanvasGuide", shown);
            Assert.Contains("y=720 Button5: White Black White White", shown);
            var black = Game.Black();
            // Play2 opens with three black tiles, the second in row 9-12 and the third in row
            // 13-16. Play1 and Play3 open with the fixed tiles 6, 11, 14 and 20.
            if (scene == "Play2")
                Assert.True(black.Length == 3 && black[1] >= 9 && black[1] <= 12 && black[2] >= 13 && black[2] <= 16);
            else
                Assert.Equal(new[] { 6, 11, 14, 20 }, black);
            // The 61 InitSound ids must all differ after the first start. A second start keeps the
            // same ids and raises SoLanPlayNew from 1 to 2.
            var samples = Enumerable.Range(0, 61).Select(i => PlayerPrefs.GetInt("InitSound" + i)).ToArray();
            Assert.Equal(61, samples.Distinct().Count());
            Assert.Equal(1, PlayerPrefs.GetInt("SoLanPlayNew"));

            Game.Reload(scene);
            Assert.Equal(samples, Enumerable.Range(0, 61).Select(i => PlayerPrefs.GetInt("InitSound" + i)));
            Assert.Equal(2, PlayerPrefs.GetInt("SoLanPlayNew"));
            var played = Game.Do("click Button6", "wait 0.1");
            Assert.Contains("[audio] g10.wav", played);
            Assert.Contains("[audio] g46.wav", played);
        }
        Game.Load("Play3", "BaiChon=4", "Piano=1");
        // Piano=1 changes the sample played from g10 to s10.
        Assert.Contains("[audio] s10.wav", Game.Do("click Button6"));
    }

    [Fact]
    public void RandomSongIsOneOfTheBoughtSongs()
    {
        foreach (var scene in Scenes)
            for (int run = 0; run < 5; run++)
            {
                // BaiChon=0 picks at random, so five starts per scene must each land on one of the
                // two bought songs.
                Game.Load(scene, "BaiChon=0", "Buy4=1", "Buy9=1");
                Assert.Contains(Game.Text("TextSong"), new[] { "Don't Look Down", "Byte" });
            }
    }

    [Fact]
    public void EscapePausesAndEscapeOrResumeGoesOn()
    {
        Game.Load("Play1", "BaiChon=4");
        Game.Do("click Button6");
        // The pause plays Click, shows CanvasQuit and sets timeScale to 0. Frames then have zero
        // length, so Button6 does not move.
        var paused = Game.Do("key Escape", "wait 0.5");
        float y = Game.Y(6);
        Assert.Contains("[sound] Click", paused);
        Assert.True(Game.Shows("CanvasQuit"));
        Assert.Equal(0f, Time.timeScale);
        Game.Do("wait 0.5");
        Assert.Equal(y, Game.Y(6));

        // A second Escape hides the canvas and the rows move again. The Resume button also brings
        // timeScale back to 1.
        Game.Do("key Escape", "wait 0.1");
        Assert.False(Game.Shows("CanvasQuit"));
        Assert.True(Game.Y(6) < y);

        Game.Do("key Escape", "wait 0.1", "click Resume");
        Assert.False(Game.Shows("CanvasQuit"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HomeUnloadsAndAsksForTheMenuRePlayLoadsAgainQuitQuits()
    {
        foreach (var scene in Scenes)
        {
            Game.Load(scene, "BaiChon=2");
            var first = Host.Script;
            // RePlay asks for the same scene, and Host loads it with a new script, so SoLanPlayNew
            // reaches 2 and the guide shows again.
            Assert.Contains("[scene] " + scene, Game.Do("click RePlay"));
            Assert.NotSame(first, Host.Script);
            Assert.Equal(2, PlayerPrefs.GetInt("SoLanPlayNew"));
            Assert.True(Game.Shows("CanvasGuide"));

            // Tests never run Main, so nothing is subscribed to Application.quitting, and Quit
            // only prints.
            Assert.Contains("[quit]", Game.Do("click Quit"));

            // Home asks for Menu, which makes Command return false. Afterwards the first sample's
            // id plays nothing (0), so Home has unloaded the sound pool, and a Reload loads it
            // again.
            Assert.False(Host.Command("click Home"));
            Assert.Equal(0, AndroidNativeAudio.play(PlayerPrefs.GetInt("InitSound0"), 1f, -1f, 1, 0, 1f));
            Game.Reload(scene);
            Assert.Contains("[audio]", Game.Do("click Button6", "wait 0.1"));
        }
    }

    [Fact]
    public void TopSignsInReportsTheSixBestScoresAndShowsTheLeaderboard()
    {
        // Top activates Play Games, signs in and reports HighScorePlay0 to 5 (10 to 15). It then
        // shows the leaderboard and stores DaLogin and PlayGame as 1.
        Game.Load("Play2", "BaiChon=1", "HighScorePlay0=10", "HighScorePlay1=11", "HighScorePlay2=12", "HighScorePlay3=13", "HighScorePlay4=14", "HighScorePlay5=15");
        var shown = Game.Do("click Top");
        Assert.Contains("[social] Play Games activated", shown);
        Assert.Contains("[social] signed in", shown);
        for (int i = 0; i < 6; i++) Assert.Contains("[social] score " + (10 + i) + " to", shown);
        Assert.Contains("[social] leaderboard shows", shown);
        Assert.Equal(1, PlayerPrefs.GetInt("DaLogin"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayGame"));
    }

    [Fact]
    public void SignedInSceneStartReportsEachPassedAchievementOnce()
    {
        foreach (var scene in Scenes)
        {
            // Signed in, these counts and bests report achievements 1, 2, 8 and 10 once each, and
            // 3, 9 and 11 not at all. A reload reports nothing, and without DaLogin nothing is
            // reported.
            var shown = Game.Load(scene, "BaiChon=1", "DaLogin=1", "SoLanPlayNew=20", "HighScorePlay1=301", "HighScorePlay3=250");
            Assert.Single(Regex.Matches(shown, "ACHIEVEMENT_ID_1 "));
            Assert.Single(Regex.Matches(shown, "ACHIEVEMENT_ID_2 "));
            Assert.Single(Regex.Matches(shown, "ACHIEVEMENT_ID_8 "));
            Assert.DoesNotContain("ACHIEVEMENT_ID_3 ", shown);
            Assert.DoesNotContain("ACHIEVEMENT_ID_9 ", shown);
            Assert.Single(Regex.Matches(shown, "ACHIEVEMENT_ID_10 "));
            Assert.DoesNotContain("ACHIEVEMENT_ID_11 ", shown);
            Assert.DoesNotContain("[social]", Game.Reload(scene));
        }
        Assert.DoesNotContain("[social]", Game.Load("Play1", "BaiChon=1", "SoLanPlayNew=20"));
    }

    [Fact]
    public void SceneLoadedAfterPlayGamesWasChosenSignsIn()
    {
        foreach (var scene in Scenes)
        {
            Assert.DoesNotContain("[social] signed in", Game.Load(scene, "BaiChon=1"));
            // PlayGame=1 alone makes the scene sign in at start and store DaLogin.
            Assert.Contains("[social] signed in", Game.Load(scene, "BaiChon=1", "PlayGame=1"));
            Assert.Equal(1, PlayerPrefs.GetInt("DaLogin"));
        }
    }

    [Fact]
    public void ShareSendsTheTextThroughTheChooserRateAndMoreGameOpenTheStore()
    {
        foreach (var scene in Scenes)
        {
            Game.Load(scene, "BaiChon=1");
            // Share builds the send intent through the Android stub, which prints a class's name
            // for its objects and a static field as its qualified name. That is what these strings
            // match. Rate and MoreGame open store addresses through Application.OpenURL.
            var shared = Game.Do("click Share");
            Assert.Contains("[android] android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", shared);
            Assert.Contains("[android] android.content.Intent.setType(text/plain)", shared);
            Assert.Contains("putExtra(android.content.Intent.EXTRA_SUBJECT, ", shared);
            Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, ", shared);
            Assert.Contains("createChooser(android.content.Intent, Share Via)", shared);
            Assert.Contains("currentActivity.startActivity(", shared);
            Assert.Contains("[url] market://details?id=", Game.Do("click Rate"));
            Assert.Contains("[url] https://play.google.com/store/apps/developer?id=", Game.Do("click MoreGame"));
        }
    }
}
