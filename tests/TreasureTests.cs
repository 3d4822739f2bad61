/*
 * Covers the treasure screen: forging and enchanting one item, chests of several items that may be
 * locked or trapped, and the odds and difficulty numbers behind them. The chest test loops over
 * seeds until it has seen both a locked and a trapped chest, checking panels, texts and sounds
 * each time. The odds and DC tests call RandomTreasureScreen methods directly, with party_level
 * set on GameMaster.instance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TreasureTests
{
    [Fact]
    public void ForgedItemIsEnchantedOnceAndAChestIsNot()
    {
        using Game game = new Game();
        // A forged item ends in a space and the enchantment is appended after it, so the enchanted
        // text starts with the plain one.
        game.Type("GameMaster TreasureGenButton", "TreasureScreen ForgeButton");
        string item = game.Text("ItemText");
        Assert.EndsWith(" ", item);
        game.Type("TreasureScreen EnchantmentButton");
        string enchanted = game.Text("ItemText");
        Assert.StartsWith(item, enchanted);
        Assert.True(enchanted.Length > item.Length);
        // A second enchant leaves the text unchanged: an item is enchanted only once.
        game.Type("TreasureScreen EnchantmentButton");
        Assert.Equal(enchanted, game.Text("ItemText"));

        game.Type("TreasureScreen TreasureChestButton");
        string chest = game.Text("ItemText");
        // A chest's contents are not enchanted; the text stays as it was.
        game.Type("TreasureScreen EnchantmentButton");
        Assert.Equal(chest, game.Text("ItemText"));
    }

    [Fact]
    public void ChestHoldsTwoToFourItemsAndMayBeLockedOrTrapped()
    {
        using Game game = new Game();
        // Party level 20 is written before the restart so that the treasure screen reads it.
        PlayerPrefs.SetInt("partyLevel", 20);
        game.Start();
        game.Type("GameMaster TreasureGenButton");
        bool locked = false, trapped = false;
        for (int seed = 0; !(locked && trapped); seed++)
        {
            Assert.Null(Host.Do("TreasureScreen ForgeButton"));
            Random.InitState(seed);
            game.Printed();
            Assert.Null(Host.Do("TreasureScreen TreasureChestButton"));
            // Each chest's text must hold 2 to 4 newline characters.
            Assert.InRange(game.Text("ItemText").Count(c => c == '\n'), 2, 4);
            string printed = game.Printed();
            // A locked chest shows only the lock panel and plays the locked sound instead of the
            // creak, and unlocking closes the panel with a lockpick sound. A trapped chest ends
            // its text with the disarm DC and plays an explosion, and any other chest creaks.
            if (game.Shown("LockPanel"))
            {
                Assert.Matches(@"chest is locked with a \w+ lock\.\n\nLocked\.\n\[DC \d+\]", game.Text("LockText"));
                Assert.Contains("sound locked", printed);
                Assert.DoesNotContain("sound creak", printed);
                Assert.False(game.Shown("TrapPanel"));
                Assert.Null(Host.Do("TreasureScreen UnlockChestAction"));
                Assert.False(game.Shown("LockPanel"));
                Assert.Contains("sound lockpick", game.Printed());
                locked = true;
            }
            else if (game.Shown("TrapPanel"))
            {
                Assert.Matches(@"\n\n\n\[disarm difficulty: DC \d+\]$", game.Text("TrapText"));
                Assert.Contains("sound explosion", printed);
                trapped = true;
            }
            else
            {
                Assert.Contains("sound creak", printed);
            }
        }
    }

    [Fact]
    public void LockAndTrapOddsGrowWithThePartyLevel()
    {
        using Game game = new Game();
        RandomTreasureScreen treasure = game.Get<RandomTreasureScreen>("TreasureScreen");
        Random.InitState(1);
        GameMaster.instance.party_level = 10;
        // At level 10, about 20% of 10000 checks come out locked and about 10% trapped, with
        // margins of 200 and 150; at level 50 every one of 1000 checks is locked.
        Assert.InRange(Enumerable.Range(0, 10000).Count(i => treasure.GetIsLocked()), 1800, 2200);
        Assert.InRange(Enumerable.Range(0, 10000).Count(i => treasure.GetIsTrapped()), 850, 1150);
        GameMaster.instance.party_level = 50;
        Assert.All(Enumerable.Range(0, 1000), i => Assert.True(treasure.GetIsLocked()));
    }

    [Fact]
    public void LockDcIsNeverNegativeAndDisarmDcStaysInItsBand()
    {
        using Game game = new Game();
        game.Type("GameMaster TreasureGenButton");
        RandomTreasureScreen treasure = game.Get<RandomTreasureScreen>("TreasureScreen");
        Random.InitState(4);
        for (int i = 0; i < 300; i++)
        {
            treasure.LockedChest();
            // The lock DC pattern allows only 0 to 14, so it is never negative, and the disarm DC
            // must be 12 or 13 on each of the 300 draws.
            Assert.Matches(@"\[DC ([0-9]|1[0-4])\]", game.Text("LockText"));
            string disarm = System.Text.RegularExpressions.Regex.Match(treasure.GetRandomTrap(), @"disarm difficulty: DC (\d+)\]$").Groups[1].Value;
            Assert.InRange(int.Parse(disarm), 12, 13);
        }
    }
}
