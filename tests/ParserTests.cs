/*
 * Tests RPGParser's bracket syntax and HSBColor conversion as plain static calls, without building
 * a Game. A bracket group picks one of its bar-separated options, nested groups included, and the
 * same Random seed gives the same text through the constructor or ParseString. The spacing rules
 * around brackets and the hue wrap in HSBColor.Lerp are checked with worked values.
 */
using System.Linq;
using EldeniaGames;
using UnityEngine;
using Xunit;

public class ParserTests
{
    [Fact]
    public void EachGroupBecomesOneOptionNestedOnesTooAndASeedGivesTheSameText()
    {
        // Seeds 0 to 59 must produce all three outcomes: the outer group picks the skunk or the
        // inner group, which then picks lemons or soup.
        string template = "I wish I was [a skunk|a bowl of [lemons|soup]]";
        string[] texts = Enumerable.Range(0, 60).Select(seed =>
        {
            Random.InitState(seed);
            return RPGParser.ParseString(template);
        }).ToArray();
        Assert.Equal(new[] { "I wish I was a bowl of lemons", "I wish I was a bowl of soup", "I wish I was a skunk" }, texts.Distinct().OrderBy(t => t));

        Random.InitState(5);
        string first = new RPGParser(template).parsed_content;
        Random.InitState(5);
        Assert.Equal(first, RPGParser.ParseString(template));
    }

    [Fact]
    public void GroupWithoutBarIsItsTextAndTextOutsideStays()
    {
        Assert.Equal("Paralyzed.\nResist difficulty: DC 15", RPGParser.ParseString("Paralyzed.\n[Resist difficulty: DC 15]"));
        // A bar outside any group stays as plain text.
        Assert.Equal("No. 3 | 4, ok", RPGParser.ParseString("No. 3 | 4, ok"));
    }

    [Fact]
    public void LettersTouchingAcrossABracketGetOneSpace()
    {
        // A space is added only where letters meet across a bracket; "devour[.]" and "a ([b]) c"
        // get none because a punctuation mark sits on one side.
        Assert.Equal("the secret of combat", RPGParser.ParseString("the secret of[combat]"));
        Assert.Equal("Thank the heavens you're here.", RPGParser.ParseString("Thank the [heavens]you're here."));
        Assert.Equal("I will devour.", RPGParser.ParseString("I will devour[.]"));
        Assert.Equal("the children if I have to", RPGParser.ParseString("[the children][if [I have to]]"));
        Assert.Equal("a (b) c", RPGParser.ParseString("a ([b]) c"));
    }

    [Fact]
    public void HsbColorsConvertBothWaysAndLerpTheShorterWayRound()
    {
        HSBColor red = HSBColor.FromColor(new Color(1, 0, 0, 0.5f));
        Assert.Equal((0f, 1f, 1f, 0.5f), (red.h, red.s, red.b, red.a));
        // For pure red mixed with half blue the hue is 330 degrees, given as a fraction of a full
        // turn and compared to four places.
        Assert.Equal(330f / 360f, HSBColor.FromColor(new Color(1, 0, 0.5f, 1)).h, 4);
        Assert.Equal(0f, HSBColor.FromColor(new Color(0.4f, 0.4f, 0.4f, 1)).s);

        Color teal = new Color(0.2f, 0.6f, 0.5f, 1);
        Color back = HSBColor.ToColor(HSBColor.FromColor(teal));
        Assert.Equal(new[] { 0.2f, 0.6f, 0.5f }, new[] { back.r, back.g, back.b }.Select(c => (float)System.Math.Round(c, 4)));

        // 350 and 10 degrees are 20 degrees apart across zero, so the midpoint sits at 0, or just
        // under 1, rather than at 180.
        HSBColor middle = HSBColor.Lerp(new HSBColor(350f / 360f, 1, 1), new HSBColor(10f / 360f, 1, 1), 0.5f);
        Assert.True(middle.h < 0.001f || middle.h > 0.999f, middle.ToString());
        // From black, whose saturation and brightness are 0, hue and saturation come from the
        // other colour and only brightness is blended: 0 and 1 give 0.5.
        HSBColor fromBlack = HSBColor.Lerp(new HSBColor(0.7f, 0, 0), new HSBColor(0.2f, 0.8f, 1), 0.5f);
        Assert.Equal((0.2f, 0.8f, 0.5f), (fromBlack.h, fromBlack.s, fromBlack.b));
    }
}
