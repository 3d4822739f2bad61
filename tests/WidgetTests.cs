/*
 * Checks the small scene widgets: the weather message, the typewriter welcome text, the one-time
 * welcome panel, a timed destroy and the tile map's start-up print. Weather() repeats the widget's
 * pick from the clock so that the test can predict it. Each weather check accepts the value from
 * before or after the widget runs, in case the 100-second window turns over in between.
 */
using System;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

public class WidgetTests
{
    static readonly string[] weathers = { "Foggy night", "Rainy night", "Stormy night", "Cloudy day", "Rainy day", "Stormy day", "Sunny day" };

    /// <summary>The pick for the clock's 100-second window of this moment.</summary>
    static string Weather()
    {
        // Seconds since midnight divided by 100 seed the generator, so every moment in one
        // 100-second window gives the same pick; 12:00:30 is 43230 s, which is window 432.
        Random.InitState((int)DateTime.Now.TimeOfDay.TotalSeconds / 100);
        return weathers[Random.Range(0, 7)];
    }

    [Fact]
    public void WeatherFollowsTheClockWindowAndComesAgainEveryHalfHour()
    {
        string before = Weather();
        using Game game = new Game();
        Assert.Contains(game.Text("WeatherMessage"), new[] { before, Weather() });

        // The message is cleared so that a refresh can be seen: it stays empty for 1799 seconds,
        // and the next second, 1800 in all, fills it again.
        game.Get<UnityEngine.UI.Text>("WeatherMessage").text = string.Empty;
        Engine.Run(1799f);
        Assert.Empty(game.Text("WeatherMessage"));
        before = Weather();
        Engine.Run(1f);
        Assert.Contains(game.Text("WeatherMessage"), new[] { before, Weather() });
    }

    [Fact]
    public void TypeWriterTypesItsTextEachTimeItIsShown()
    {
        using Game game = new Game();
        string full = "Welcome, game master! Pick a tool from the menu.";
        // Right after the build only the first few letters are typed, and within a second the
        // whole text is.
        Assert.InRange(game.Text("WelcomeMessage").Length, 1, 5);
        Assert.StartsWith(game.Text("WelcomeMessage"), full);
        Engine.Run(1f);
        Assert.Equal(full, game.Text("WelcomeMessage"));

        Assert.Null(Host.Do("WelcomeMessage SetActive false"));
        // Showing it again restarts the typing from the first letter.
        Assert.Null(Host.Do("WelcomeMessage SetActive true"));
        Assert.Equal("W", game.Text("WelcomeMessage"));
        Engine.Run(1f);
        Assert.Equal(full, game.Text("WelcomeMessage"));
    }

    [Fact]
    public void WelcomeIsShownUntilItIsClosedOnceThenNeverAgain()
    {
        using Game game = new Game();
        Assert.True(game.Shown("Welcome"));
        game.Start();
        Assert.True(game.Shown("Welcome"));
        // Closing the welcome removes it, and it stays gone after the restart together with its
        // message, so the closing is kept in the preferences file.
        game.Type("Welcome SetActive false");
        Assert.Null(Host.Find("Welcome"));
        game.Start();
        Assert.Null(Host.Find("Welcome"));
        Assert.Null(Host.Find("WelcomeMessage"));
    }

    [Fact]
    public void DestroyByTimeRemovesItsObjectAfterItsDelay()
    {
        using Game game = new Game();
        // Sparkle is still there at 4.9 s and gone by 5.1 s, both from the scene and from the
        // printed screen.
        Engine.Run(4.9f);
        Assert.True(game.Shown("Sparkle"));
        Engine.Run(0.2f);
        Assert.Null(Host.Find("Sparkle"));
        Assert.DoesNotContain("Sparkle", game.Screen());
    }

    [Fact]
    public void TileMapPrintsTheParserTestAtStart()
    {
        using Game game = new Game();
        // Output is read right after the build, so it must begin with the tile map's line, whose
        // last word is a or b.
        Assert.Matches("^parser testing: test [ab]\n", game.Printed());
    }
}
