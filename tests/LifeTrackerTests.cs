/*
 * Drives the life tracker's monster panels through typed commands and checks how many panels can
 * exist, the hit point sums and what survives a restart. Game.Start rebuilds the scene on the same
 * preferences file, so a value saved in one run comes back once PanelAdder adds the panel again.
 * The D20 test first searches for a seed whose roll ends on twenty, then replays that seed one
 * frame at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LifeTrackerTests
{
    [Fact]
    public void PanelsAreAddedUpToTheMaximumAndRemoved()
    {
        using Game game = new Game();
        // Seven adds against the six panels checked below, with no frames between them; the extra
        // add must still return null.
        for (int i = 0; i < 7; i++)
            Assert.Null(Host.Do("GameMaster PanelAdder"));
        Assert.All(Enumerable.Range(1, 6), i => Assert.True(game.Shown("Monster" + i)));
        game.Type("GameMaster PanelRemover");
        Assert.False(game.Shown("Monster6"));
        Assert.True(game.Shown("Monster5"));
    }

    [Fact]
    public void HitPointsChangeAndAreShownAgainOnTheNextRun()
    {
        using Game game = new Game();
        // On a fresh file the panel starts at 0, so Damage 5 reads -5 and the negative damage of
        // -8 then brings it to 3.
        game.Type("GameMaster PanelAdder", "Monster1 Damage 5");
        Assert.Equal("-5", game.Text("Monster1Life"));
        game.Type("Monster1 Damage -8");
        Assert.Equal("3", game.Text("Monster1Life"));
        game.Type("Monster1 Reset");
        Assert.Equal("20", game.Text("Monster1Life"));
        // Printed has not been cleared since the game was built, so the death sound may come from
        // any of the steps above.
        Assert.Contains("sound death", game.Printed());
        game.Type("Monster1 Damage 4");

        // The last value, 20 minus 4 = 16, is expected back after the restart.
        game.Start();
        game.Type("GameMaster PanelAdder");
        Assert.Equal("16", game.Text("Monster1Life"));
        game.Type("Monster1 Kill");
        Assert.Equal("0", game.Text("Monster1Life"));
        // A killed panel's 0 is stored as well, and the next run shows 0 rather than a starting
        // value.
        game.Start();
        game.Type("GameMaster PanelAdder");
        Assert.Equal("0", game.Text("Monster1Life"));
    }

    [Fact]
    public void TypedNameIsShownAgainOnTheNextRun()
    {
        using Game game = new Game();
        game.Type("GameMaster PanelAdder", "GameMaster PanelAdder", "set Monster2Input Goblin King", "Monster2 ChangedText Goblin King");
        game.Start();
        game.Type("GameMaster PanelAdder", "GameMaster PanelAdder");
        Assert.Equal("Goblin King", game.Text("Monster2Name"));
        Assert.Equal("Monster 1", game.Text("Monster1Name"));
    }

    [Fact]
    public void D20ShowsItsResultFlashesOnTwentyAndIgnoresTapsWhileRolling()
    {
        using Game game = new Game();
        // Tries seeds from zero upward until a full two-second roll ends on 20; Roll re-seeds on
        // every call, so each try starts from its own seed.
        int seed = 0;
        while (Roll(game, seed) != 20)
            seed++;

        // Replaying the found seed repeats the same draws, so this roll also ends on twenty.
        Random.InitState(seed);
        game.Printed();
        Assert.Null(Host.Do("D20 DoRollAnim"));
        Assert.Equal("...", game.Text("D20Total"));
        // A second tap during the roll must be ignored, which is why exactly one roll sound may be
        // printed.
        Assert.Null(Host.Do("D20 DoRollAnim"));
        bool glowed = false;
        // The glowing face shows only for part of the roll, so it is sampled on every one of 128
        // frames, and the plain face must be back at the end.
        for (int frame = 0; frame < 128; frame++)
        {
            Engine.RunFrame();
            glowed |= game.Sprite("D20Face") == "d20 face 20 glowing";
        }
        string printed = game.Printed();
        Assert.True(glowed);
        Assert.Equal("d20 face 20", game.Sprite("D20Face"));
        Assert.Contains("sound thunder", printed);
        Assert.Single(printed.Split('\n'), line => line == "sound d20 roll");
    }

    /// <summary>
    /// Seeds, taps once, lets two seconds of frames pass, then reads the shown number and checks
    /// that the face sprite matches it.
    /// </summary>
    static int Roll(Game game, int seed)
    {
        Random.InitState(seed);
        Assert.Null(Host.Do("D20 DoRollAnim"));
        Engine.Run(2f);
        int value = int.Parse(game.Text("D20Total"));
        Assert.Equal("d20 face " + value, game.Sprite("D20Face"));
        return value;
    }
}
