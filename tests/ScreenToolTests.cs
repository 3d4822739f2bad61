/*
 * Covers the quest and dice tools opened from the menu. The quest test relies on a memory of
 * recent picks that forces a redraw when a seeded draw repeats. The dice tests drive a DieSquare's
 * count, sides and pick screen, add and remove squares, and check each total and the grand total
 * as shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenToolTests
{
    [Fact]
    public void QuestIsDrawnOnOpeningAndRedrawnOnceOnARecentPick()
    {
        using Game game = new Game();
        // Opening the screen draws a quest and plays its sound.
        game.Type("GameMaster RandQuestButton");
        Assert.NotEmpty(game.Text("QuestText"));
        Assert.Contains("sound beer mug", game.Printed());

        Random.InitState(7);
        game.Type("QuestScreen GenerateQuest");
        string drawn = game.Text("QuestText");
        // The same seed would give the same quest again, so a different text shows that the
        // repeated pick was rejected and drawn again.
        Random.InitState(7);
        game.Type("QuestScreen GenerateQuest");
        Assert.NotEqual(drawn, game.Text("QuestText"));

        // The sixteenth pick empties the memory, so the same draw stands again.
        for (int i = 0; i < 13; i++)
            Assert.Null(Host.Do("QuestScreen GenerateQuest"));
        Random.InitState(7);
        game.Type("QuestScreen GenerateQuest");
        Assert.Equal(drawn, game.Text("QuestText"));
    }

    [Fact]
    public void DiceSquaresAreSetUpAddedAndRemoved()
    {
        using Game game = new Game();
        // A square starts with one die, so IncFirst 2 gives 3; steps that would leave the range
        // are ignored rather than clamped, so 3 - 5 leaves 3, not 1, and IncSecond -14 leaves 6
        // sides.
        game.Type("GameMaster DiceScreenButton", "DieSquare1 IncFirst 2");
        Assert.Equal("3", game.Text("DieSquare1Count"));
        Assert.Contains("sound tick", game.Printed());
        game.Type("DieSquare1 IncFirst -5", "DieSquare1 IncSecond -14");
        Assert.Equal("3", game.Text("DieSquare1Count"));
        Assert.Equal("6", game.Text("DieSquare1Sides"));
        game.Type("DieSquare1 ShowDefaultPickScreen");
        Assert.True(game.Shown("DieSquare1Picks"));
        // SetDefault 8 closes the pick screen and sets a single die with 8 sides.
        game.Type("DieSquare1 SetDefault 8");
        Assert.False(game.Shown("DieSquare1Picks"));
        Assert.Equal("1", game.Text("DieSquare1Count"));
        Assert.Equal("8", game.Text("DieSquare1Sides"));

        // The third add is expected to have no effect, since a single remove then hides square 3
        // and its roll row.
        game.Type("DiceScreen AddDieSquare", "DiceScreen AddDieSquare", "DiceScreen AddDieSquare");
        Assert.True(game.Shown("DieSquare3") && game.Shown("Roll3"));
        game.Type("DiceScreen RemoveDieSquare");
        Assert.False(game.Shown("DieSquare3") || game.Shown("Roll3"));
        Assert.True(game.Shown("DieSquare2") && game.Shown("Roll2"));
    }

    [Fact]
    public void RollsShowEachTotalAndTheGrandTotal()
    {
        using Game game = new Game();
        // One-sided dice make every roll fixed: three give 3 and one gives 1, so the totals can be
        // compared exactly.
        game.Type("GameMaster DiceScreenButton", "DieSquare1 SetDefault 1", "DieSquare1 IncFirst 2", "DiceScreen AddDieSquare", "DieSquare2 SetDefault 1");
        game.Printed();
        game.Type("DiceScreen RollAll");
        Assert.Equal("=  3", game.Text("Total1"));
        Assert.Equal("=  1", game.Text("Total2"));
        Assert.Equal("4", game.Text("GrandTotal"));
        Assert.Contains("sound dice roll", game.Printed());
        // After a single roll the grand total is 1, no longer the 4 from rolling all.
        game.Type("DiceScreen RollSingle 1");
        Assert.Equal("1", game.Text("GrandTotal"));
        Assert.Contains("sound die roll", game.Printed());
    }

    [Fact]
    public void ThreeD6TotalsRunFromThreeToEighteen()
    {
        using Game game = new Game();
        game.Type("GameMaster DiceScreenButton", "DieSquare1 SetDefault 6", "DieSquare1 IncFirst 2");
        DieSquare square = game.Get<DieSquare>("DieSquare1");
        Random.InitState(2);
        // 5000 rolls of three six-sided dice under seed 2 must hit every total from 3 to 18, the
        // 16 values that Enumerable.Range(3, 16) lists.
        int[] totals = Enumerable.Range(0, 5000).Select(i => square.GetRoll()).Distinct().OrderBy(t => t).ToArray();
        Assert.Equal(Enumerable.Range(3, 16), totals);
    }
}
