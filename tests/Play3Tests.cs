/*
 * With song 1 the opening black tiles are 6, 11 and 20. After they are tapped the row behind them,
 * 5-8, comes round all white above row 1-4. Three seconds of Game.Play keep the run going, and
 * four idle seconds end it, storing the score under HighScorePlay5.
 */
using UnityEngine;
using Xunit;

// Play3: Play1's rules, and a rest in the song scrolls by as an all-white row.
public class Play3Tests
{
    static Play3Script Script => (Play3Script)Host.Script;

    [Fact]
    public void RestStepGetsAnAllWhiteRowThatIsPassedOver()
    {
        Game.Load("Play3", "BaiChon=1");
        Assert.Equal(new[] { 6, 11, 20 }, Game.Black());
        Game.Do("click Button6", "click Button11", "click Button20", "wait 0.7");
        Assert.Equal(3, Script.CrScore);
        Assert.Equal(2, Game.Black(1, 4).Length);
        Assert.Empty(Game.Black(5, 8));
        Assert.True(Game.Y(5) > Game.Y(1));

        Game.Play(3);
        Assert.False(Script.KetThuc);
        Assert.True(Script.CrScore > 10);

        Game.Do("wait 4");
        Assert.True(Game.Shows("CanvasGO"));
        Assert.Equal(Script.CrScore, PlayerPrefs.GetInt("HighScorePlay5"));
    }
}
