/*
 * Checks the GameMaster menu and the second canvas through typed commands. Each menu button shows
 * only its own screen and closes the pop-down, the promo toggle flips the pop-down and its shadow,
 * and Canvas2 fades a curtain while it swaps screens by index. Quitting is read from Engine.quit
 * after the command returns null.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The two arrays are parallel: buttons[i] opens screens[i].
    /// </summary>
    static readonly string[] screens = { "LifeTracker", "NameGenerator", "QuestScreen", "DiceScreen", "TreasureScreen", "OptionsScreen" };
    static readonly string[] buttons = { "LifeTrackingButton", "NameGenButton", "RandQuestButton", "DiceScreenButton", "TreasureGenButton", "OptionsScreenButton" };

    [Fact]
    public void EachButtonShowsItsScreenAloneAndClosesThePopDown()
    {
        using Game game = new Game();
        for (int i = screens.Length - 1; i >= 0; i--)
        {
            // Each pass opens the pop-down with the promo toggle before pressing a button, so the
            // test can see that the button closes it again.
            game.Type("GameMaster TogglePromoButton true", "GameMaster " + buttons[i]);
            foreach (string screen in screens)
                Assert.Equal(screen == screens[i], game.Shown(screen));
            Assert.False(game.Get<Animator>("PopDownMenu").GetBool("Open"));
            Assert.False(game.Shown("ShadowCurtain"));
        }
    }

    [Fact]
    public void PopDownFlipsAndPromoHidesThePortraitOfTheNameScreen()
    {
        using Game game = new Game();
        game.Type("GameMaster TogglePromoButton true");
        Assert.True(game.Get<Animator>("PopDownMenu").GetBool("Open"));
        Assert.True(game.Shown("ShadowCurtain"));
        // Passing true a second time closes it, so the toggle flips its state rather than taking
        // the argument as the state.
        game.Type("GameMaster TogglePromoButton true");
        Assert.False(game.Get<Animator>("PopDownMenu").GetBool("Open"));
        Assert.False(game.Shown("ShadowCurtain"));

        // The promo screen is opened over the name screen; the portrait hides while the promo
        // shows and comes back when it closes.
        game.Type("GameMaster NameGenButton", "GameMaster EldeniaGamesButton true");
        Assert.True(game.Shown("PromoScreen"));
        Assert.False(game.Shown("Portrait"));
        game.Type("GameMaster EldeniaGamesButton false");
        Assert.False(game.Shown("PromoScreen"));
        Assert.True(game.Shown("Portrait"));
    }

    [Fact]
    public void PageAddressIsOpenedAndQuitEndsTheRun()
    {
        using Game game = new Game();
        game.Type("GameMaster link2Tumblr");
        Assert.Contains("open https://example.org/news", game.Printed());
        Assert.Null(Host.Do("GameMaster QuitApp"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ScreenTransitionFadesTheCurtainAndSwapsScreens()
    {
        using Game game = new Game();
        // Two transitions are issued with no frame between them; after the fade, the later target,
        // LevelPick, is up and Credits is not.
        Assert.Null(Host.Do("Canvas2 ScreenTransition 2"));
        Assert.Null(Host.Do("Canvas2 ScreenTransition 4"));
        // 0.2 s in, the curtain is mid-fade with alpha between 0.1 and 0.9; one more second
        // finishes the fade and hides it.
        Engine.Run(0.2f);
        Assert.True(game.Shown("Curtain"));
        Assert.InRange(game.Get<CanvasGroup>("Curtain").alpha, 0.1f, 0.9f);
        Engine.Run(1f);
        Assert.False(game.Shown("Curtain"));
        Assert.True(game.Shown("LevelPick"));
        Assert.False(game.Shown("Credits"));

        // RECAP only records the index, so the next transition hides Recap, not LevelPick.
        game.Type("Canvas2 ScreenTransition 1", "Canvas2 ScreenTransition 5", "Canvas2 ScreenTransition 3");
        Assert.True(game.Shown("LevelPick"));
        Assert.True(game.Shown("Settings"));
    }

    [Fact]
    public void FadeOutAndInToggleAndQuitOfTheSecondCanvas()
    {
        using Game game = new Game();
        // Index 3 reaches Settings, and the fade then goes from Settings to Credits; a second
        // later Settings is hidden with its alpha back at 1 and Credits is at least fully opaque.
        game.Type("Canvas2 ScreenTransition 3", "Canvas2 FadeOutAndInTransition Settings Credits 3 0 0");
        Assert.False(game.Shown("Settings"));
        Assert.Equal(1f, game.Get<CanvasGroup>("Settings").alpha);
        Assert.True(game.Get<CanvasGroup>("Credits").alpha >= 1f);

        // Turning the whole canvas off hides Credits too.
        game.Type("Canvas2 ToggleEntireCanvas false");
        Assert.False(game.Shown("Credits"));
        Assert.Null(Host.Do("Canvas2 Quit"));
        Assert.True(Engine.quit);
    }
}
