/*
 * Exercises NPC generation on the name screen and the static text generators behind it. The screen
 * tests type commands and read the generated labels and portrait sprites. The level and hit point
 * tests call NPC methods directly with GameMaster.instance.party_level set by hand, which is why
 * they still build a Game first. AssertNpc is the shared shape check for each character the screen
 * makes.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NpcTests
{
    [Fact]
    public void OpeningTheScreenMakesOneAndEachButtonMakesAnother()
    {
        using Game game = new Game();
        // The party level goes into the preferences file and is read only after the restart; with
        // 10, every level drawn should fall between 7 and 10.
        PlayerPrefs.SetInt("partyLevel", 10);
        game.Start();
        game.Type("GameMaster NameGenButton");
        AssertNpc(game);
        Assert.True(game.Shown("Portrait"));

        game.Type("NameGenerator GenerateMaleName");
        AssertNpc(game);
        Assert.Equal("male profile", game.Sprite("PortraitBack"));
        Assert.StartsWith("male wig", game.Sprite("Wig"));

        game.Type("NameGenerator GenerateFemaleName");
        AssertNpc(game);
        Assert.Equal("female profile", game.Sprite("PortraitBack"));
        Assert.StartsWith("female wig", game.Sprite("Wig"));
        Assert.False(game.Get<SpriteRenderer>("Beard").enabled);
        // Both eyes share one colour, and each glow carries 0.4 of the eye's alpha, compared to
        // three decimals.
        Assert.Equal(game.Get<SpriteRenderer>("EyeLeft").color, game.Get<SpriteRenderer>("EyeRight").color);
        Assert.Equal(game.Get<SpriteRenderer>("EyeLeft").color.a * 0.4f, game.Get<SpriteRenderer>("GlowLeft").color.a, 3);

        // Two made in one frame, when Time.time is the same, still differ.
        Assert.Null(Host.Do("NameGenerator GenerateMaleName"));
        // Stats and inventory are compared together, so a difference in either one is enough.
        string first = game.Text("NpcStats") + game.Text("NpcInventory");
        Assert.Null(Host.Do("NameGenerator GenerateMaleName"));
        Assert.NotEqual(first, game.Text("NpcStats") + game.Text("NpcInventory"));
    }

    /// <summary>
    /// Checks the label formats: a name with a space, a non-empty trait, six stats on their own
    /// lines, a class line with level and HP, and dash-prefixed inventory lines that each end in a
    /// newline.
    /// </summary>
    static void AssertNpc(Game game)
    {
        Assert.Contains(" ", game.Text("NpcName"));
        Assert.NotEmpty(game.Text("NpcTrait"));
        Assert.Matches(@"^STR \d+\nDEX \d+\nCON \d+\nINT \d+\nWIS \d+\nCHA \d+$", game.Text("NpcStats"));
        // The HP pattern allows a minus sign, since constitution modifiers go as low as -3 per
        // level.
        Match level = Regex.Match(game.Text("NpcClass"), @"^Level (\d+) [A-Z][a-z]+\nHP -?\d+$");
        Assert.True(level.Success, game.Text("NpcClass"));
        Assert.InRange(int.Parse(level.Groups[1].Value), 7, 10);
        Assert.Matches(@"^Inventory\n(- .+\n)+$", game.Text("NpcInventory"));
    }

    [Fact]
    public void HeartShowsWhetherASeedIsSavedUnderItsKey()
    {
        using Game game = new Game();
        // On a fresh file nothing is stored under saved_npc_seed, so the heart shows unset; after
        // the key is written and the game restarted, it shows set.
        game.Type("GameMaster NameGenButton", "Heart HeartButtonClicked");
        Assert.Equal("heart unset", game.Sprite("Heart"));
        PlayerPrefs.SetInt("saved_npc_seed", 1234);
        game.Start();
        game.Type("GameMaster NameGenButton", "Heart HeartButtonClicked");
        Assert.Equal("heart set", game.Sprite("Heart"));
    }

    [Fact]
    public void LevelIsDrawnFromThreeBelowThePartyLevelWithinOneToTwenty()
    {
        using Game game = new Game();
        NPC npc = new NPC();
        // Party 2 gives only 1 and 2, because the floor of 1 cuts off 2 - 3 = -1; party 20 gives
        // 17 to 20. Each of the 400 draws must land in the band, and together they must hit every
        // value in it.
        foreach ((int party, int low) in new[] { (2, 1), (20, 17) })
        {
            GameMaster.instance.party_level = party;
            int[] levels = Enumerable.Range(0, 400).Select(i => npc.GenerateNPCLevel()).Distinct().OrderBy(l => l).ToArray();
            Assert.Equal(Enumerable.Range(low, party - low + 1), levels);
        }
    }

    [Fact]
    public void HitPointsTakeTheClassDieThenTheConstitutionBandPerLevel()
    {
        using Game game = new Game();
        NPC npc = new NPC();
        // Parallel arrays of constitution and expected modifier: 10 and 11 give 0, 12 gives +1, 9
        // gives -1, 5 gives -3, and 30 gives +10. A level 1 barbarian gets 12 plus the modifier.
        int[] constitutions = { 5, 7, 9, 10, 11, 12, 15, 17, 19, 30 };
        int[] modifiers = { -3, -2, -1, 0, 0, 1, 2, 3, 4, 10 };
        for (int i = 0; i < constitutions.Length; i++)
            Assert.Equal(12 + modifiers[i], npc.GenerateHitPoints(NPC.PLAYER_CLASS.BARBARIAN, 1, constitutions[i]));
        // A level 1 wizard with constitution 11, modifier 0, gets 6.
        Assert.Equal(6, npc.GenerateHitPoints(NPC.PLAYER_CLASS.WIZARD, 1, 11));
        // A level 3 commoner with constitution 13 gets 6 for the first level, two more rolls of 1
        // to 6, and +1 for each of the 3 levels, which gives 11 to 21.
        Assert.InRange(npc.GenerateHitPoints(NPC.PLAYER_CLASS.COMMONER, 3, 13), 6 + 2 + 3, 6 + 12 + 3);
    }

    [Fact]
    public void EveryWrittenQuoteCanBeSaid()
    {
        // Patterns for the start or the end of each quote family; the 3000 draws under seed 1 must
        // match each one at least once.
        string[] lastQuotes =
        {
            "^\"My (least )?favorite thing about ", "^\"We're gonna need a ", "^\"I would like to purchase a ",
            "^\"I am planning an ", "^\"I have (defeated|eaten|devoured) ", "^\"I seek adventurers ",
            "^\"Help me locate ", "I would ask you to leave\\.\"$",
        };
        Random.InitState(1);
        string[] said = Enumerable.Range(0, 3000).Select(i => NameGeneratorScreen.GetQuote()).ToArray();
        Assert.All(lastQuotes, quote => Assert.Contains(said, s => Regex.IsMatch(s, quote)));
    }

    [Fact]
    public void StaticGeneratorsGiveNamesItemsAndArticles()
    {
        // Seed 3 fixes the draws, and only the shape is checked. Names have a space with text
        // after it, singular items don't end in s, and the article is "an" before a vowel whatever
        // its case.
        Random.InitState(3);
        Assert.Matches(@"^\S+ \S", NameGeneratorScreen.GetRandomName());
        Assert.Matches(@"^\S+ \S", NameGeneratorScreen.GetRandomMaleName());
        Assert.Matches(@"^\S+ \S", NameGeneratorScreen.GetRandomFemaleName());
        Assert.NotEmpty(NameGeneratorScreen.GetRandomSingleName());
        Assert.NotEmpty(NameGeneratorScreen.GetAttributeOrQuote());
        Assert.NotEmpty(RandomTreasureScreen.GetRandomItemAsString());
        Assert.NotEmpty(RandomTreasureScreen.GetRandomItemAsStringNoEnchant());
        Assert.DoesNotMatch("s$", Categories.GetItemSingular_noEnchants());
        Assert.Equal("an ogre", Categories.DetectVowelAndAddA_AN("Ogre"));
        Assert.Equal("a unicorn", Categories.DetectVowelAndAddA_AN("unicorn"));
        // With a single element on offer, both pickers must return it.
        Assert.Equal("imp", Categories.ChooseFromCats(new[] { "imp" }, new[] { "imp" }));
        Assert.Equal("imp", Categories.GIR(new[] { "imp" }));
    }
}
