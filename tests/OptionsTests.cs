/*
 * Covers the options screen: the party level and theme steppers with their bounds, and the weather
 * and traps toggles. Each one is checked in the current run and again after Game.Start reloads the
 * same preferences file. A toggle is set with "set Name on/off" and then applied by calling the
 * matching OptionsScreen method, so both steps are taken. Theme checks compare the painted parts
 * with the sprites and colours of a Theme_Set from the ThemeController.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionsTests
{
    [Fact]
    public void PartyLevelStaysWithinOneToTwentyAndIsReadAtTheNextStart()
    {
        using Game game = new Game();
        // One step down from the starting value shows 1, and 25 steps up stop at 20.
        game.Type("GameMaster OptionsScreenButton", "OptionsScreen DownPartyLevel");
        Assert.Equal("1", game.Text("PartyLevel"));
        Assert.Contains("sound tick", game.Printed());
        for (int i = 0; i < 25; i++)
            Assert.Null(Host.Do("OptionsScreen UpPartyLevel"));
        Assert.Equal("20", game.Text("PartyLevel"));
        // From 20, two steps down leave 18; the next run shows 18 and also puts it in
        // GameMaster.instance.party_level.
        game.Type("OptionsScreen DownPartyLevel", "OptionsScreen DownPartyLevel");

        game.Start();
        game.Type("GameMaster OptionsScreenButton");
        Assert.Equal("18", game.Text("PartyLevel"));
        Assert.Equal(18, GameMaster.instance.party_level);
    }

    [Fact]
    public void ThemeRepaintsEveryThemedPartWithinItsBoundsAndLoadsAtStart()
    {
        using Game game = new Game();
        // The shown number is the index plus one: number 1 is Parchment, and themes[1] is Night,
        // shown as 2.
        game.Type("GameMaster OptionsScreenButton", "OptionsScreen DownTheme");
        Assert.Equal("1", game.Text("ThemeNumber"));
        Assert.Equal("Parchment", game.Text("ThemeName"));
        game.Type("OptionsScreen UpTheme");
        Assert.Equal("2", game.Text("ThemeNumber"));
        Assert.Equal("Night", game.Text("ThemeName"));
        Theme_Set night = game.Get<ThemeController>("ThemeController").themes[1];
        Assert.Equal("Night background", game.Sprite("Background"));
        Assert.Equal("Night button", game.Sprite("PartyUp"));
        Assert.Equal("Night panel", game.Sprite("OptionsScreen"));
        Assert.Equal(night.font_color, game.Get<Text>("PartyLevel").color);
        Assert.Equal(night.font_color, game.Get<Image>("EldeniaIcon").color);
        Color solid = night.theme_solid_color;
        // OptionsBar takes the solid colour with its alpha forced to 1, while ShadowCurtain below
        // keeps the solid colour's own alpha.
        Assert.Equal(new Color(solid.r, solid.g, solid.b, 1), game.Get<Image>("OptionsBar").color);

        // Hidden parts repaint when they are shown.
        game.Type("GameMaster TogglePromoButton true");
        Assert.Equal(solid, game.Get<Image>("ShadowCurtain").color);
        // QuestScreen was hidden when the theme changed, yet it has the Night panel and font
        // colour once opened.
        game.Type("GameMaster RandQuestButton");
        Assert.Equal("Night panel", game.Sprite("QuestScreen"));
        Assert.Equal(night.font_color, game.Get<Text>("QuestText").color);

        // Two more steps reach theme 3, and after the restart the background is Forest before the
        // options screen is opened, so the theme is applied while the scene is built.
        game.Type("GameMaster OptionsScreenButton", "OptionsScreen UpTheme", "OptionsScreen UpTheme");
        Assert.Equal("3", game.Text("ThemeNumber"));
        game.Start();
        Assert.Equal("Forest background", game.Sprite("Background"));
    }

    [Fact]
    public void WeatherToggleShowsOrHidesTheWidgetAndIsSaved()
    {
        using Game game = new Game();
        // The toggle value takes effect only when WeatherWidgetOption runs, and both weather parts
        // hide together.
        game.Type("GameMaster OptionsScreenButton", "set WeatherToggle off", "OptionsScreen WeatherWidgetOption");
        Assert.False(game.Shown("WeatherIcon") || game.Shown("WeatherMessage"));

        game.Start();
        Assert.False(game.Shown("WeatherIcon") || game.Shown("WeatherMessage"));
        game.Type("GameMaster OptionsScreenButton");
        Assert.False(game.Get<Toggle>("WeatherToggle").isOn);
        game.Type("set WeatherToggle on", "OptionsScreen WeatherWidgetOption");
        Assert.True(game.Shown("WeatherIcon") && game.Shown("WeatherMessage"));
    }

    [Fact]
    public void TrapsToggleIsSavedAndReadByTheChest()
    {
        using Game game = new Game();
        // Level 50 is above the stepper's 1 to 20 and is written straight to the file; at that
        // level every lock check passes, so 20 chests with neither panel show the traps switch
        // turning both off.
        PlayerPrefs.SetInt("partyLevel", 50);
        game.Start();
        game.Type("GameMaster OptionsScreenButton", "set TrapsToggle off", "OptionsScreen TrapsWidgetOption", "GameMaster TreasureGenButton");
        for (int i = 0; i < 20; i++)
            Assert.Null(Host.Do("TreasureScreen TreasureChestButton"));
        Assert.False(game.Shown("LockPanel") || game.Shown("TrapPanel"));

        game.Start();
        game.Type("GameMaster OptionsScreenButton");
        Assert.False(game.Get<Toggle>("TrapsToggle").isOn);
        // Switched back on, a single chest at level 50 shows the lock panel.
        game.Type("set TrapsToggle on", "OptionsScreen TrapsWidgetOption", "GameMaster TreasureGenButton", "TreasureScreen TreasureChestButton");
        Assert.True(game.Shown("LockPanel"));
    }
}
