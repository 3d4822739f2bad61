/*
 * Builds every object of the one scene and wires each script's public fields before any script
 * wakes. Root makes each top-level object inactive, so in this engine an AddComponent below it
 * runs no Awake or OnEnable while the fields are still unset. The loop at the end activates the
 * roots in a fixed order, which is when Awake and OnEnable run, and one frame then runs Start. The
 * small helpers below make labels, pictures, panels and placeholder assets, and Build calls them
 * parent first, in the order the hierarchy nests.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as Unity would load it: each script on its object with its
/// public fields wired. Sprites and clips are blank placeholders named for what they show.
/// </summary>
public static class Scene
{
    public static void Build()
    {
        // A new start of the program: an empty scene and the statics a new process has.
        Engine.Reset();
        // Engine.Reset leaves static fields alone, so the two singletons are cleared by hand;
        // otherwise a second Build would still see the objects of the first.
        GameMaster.instance = null;
        CanvasManager.instance = null;

        GameObject themes = Root("ThemeController");
        // Three themes, indexed 0 Parchment, 1 Night, 2 Forest; each Theme call takes the font
        // colour first, then the solid colour.
        themes.AddComponent<ThemeController>().themes = new[]
        {
            Theme("Parchment", new Color(0.25f, 0.15f, 0.05f, 1), new Color(0.8f, 0.7f, 0.5f, 0.5f)),
            Theme("Night", new Color(0.85f, 0.85f, 1, 1), new Color(0.1f, 0.1f, 0.3f, 0.6f)),
            Theme("Forest", new Color(0.9f, 1, 0.8f, 1), new Color(0.1f, 0.4f, 0.1f, 0.7f)),
        };

        GameObject boomBoxObject = Root("BoomBox");
        // The AudioSource is added before BoomBox, so it is already on the object when the script
        // wakes at the activation loop.
        boomBoxObject.AddComponent<AudioSource>();
        BoomBox boomBox = boomBoxObject.AddComponent<BoomBox>();
        boomBox.sfx_tick = Sound("tick");
        boomBox.creak = Sound("creak");
        boomBox.death = Sound("death");

        // Portrait is not among the roots activated at the end, so it and its parts stay inactive
        // here and its NPCProfile gets no Awake or Start; scripts reach it through profile_object
        // and profileImage.
        GameObject portrait = Root("Portrait");
        NPCProfile profile = portrait.AddComponent<NPCProfile>();
        profile.beards = Arts("beard", 3);
        profile.male_wigs = Arts("male wig", 3);
        profile.female_wigs = Arts("female wig", 3);
        profile.hats = Arts("hat", 3);
        profile.male_profile = Art("male profile");
        profile.female_profile = Art("female profile");
        // Each part of the portrait is its own SpriteRenderer child, so its sprite, colour and
        // enabled flag can be set apart from the others.
        profile.profile_back = Portrayed("PortraitBack", portrait);
        profile.the_beard = Portrayed("Beard", portrait);
        profile.the_wig = Portrayed("Wig", portrait);
        profile.the_hat = Portrayed("Hat", portrait);
        profile.the_eyeball = Portrayed("EyeLeft", portrait);
        profile.the_eyeball2 = Portrayed("EyeRight", portrait);
        profile.eye_glow_left = Portrayed("GlowLeft", portrait);
        profile.eye_glow_right = Portrayed("GlowRight", portrait);
        profile.skinTones = new[] { new Color(0.9f, 0.7f, 0.6f, 1), new Color(0.6f, 0.4f, 0.3f, 1) };
        profile.eyeColors = new[] { new Color(0.2f, 0.4f, 0.9f, 1), new Color(0.3f, 0.7f, 0.2f, 1) };
        profile.hairColors = new[] { new Color(0.4f, 0.25f, 0.1f, 1), new Color(0.9f, 0.8f, 0.4f, 1) };

        GameObject canvas = Root("Canvas");
        Picture("Background", canvas, "background").gameObject.AddComponent<ThemeBackground>();
        Picture("EldeniaIcon", canvas, "studio icon").gameObject.AddComponent<ThemeEldeniaIcon>();
        Picture("MenuButton", canvas, "menu button").gameObject.AddComponent<ThemeButton>();
        // The pop-down menu starts shown; GameMaster is given this object and the Animator put on
        // it.
        GameObject popDownMenu = Panel("PopDownMenu", canvas, true);
        GameObject shadowCurtain = Picture("ShadowCurtain", canvas, "shadow").gameObject;
        shadowCurtain.AddComponent<ThemeSolidColor>();

        // Made with the constructor rather than Panel, so the widget has no image and no theme
        // script and is active in itself from the start; it shows once Canvas is activated.
        GameObject weatherObject = new GameObject("Weather", canvas);
        WeatherWidget weather = weatherObject.AddComponent<WeatherWidget>();
        weather.text_icon = Label("WeatherIcon", weatherObject);
        weather.text_message = Label("WeatherMessage", weatherObject);
        weather.foggy_night = Weather("fog", "Foggy night");
        weather.rainy_night = Weather("rain", "Rainy night");
        weather.stormy_night = Weather("storm", "Stormy night");
        weather.day_cloudy = Weather("cloud", "Cloudy day");
        weather.rainy_Day = Weather("rain", "Rainy day");
        weather.stormy_day = Weather("storm", "Stormy day");
        weather.sunny_day = Weather("sun", "Sunny day");

        // LifeTracker starts shown, but its six monster panels below all start hidden.
        GameObject lifeTracker = Panel("LifeTracker", canvas, true);
        Picture("AddPanelButton", lifeTracker, "plus button").gameObject.AddComponent<ThemeButton>();
        Picture("RemovePanelButton", lifeTracker, "minus button").gameObject.AddComponent<ThemeButton>();
        GameObject[] monsterPanels = new GameObject[6];
        for (int i = 0; i < monsterPanels.Length; i++)
        {
            string name = "Monster" + (i + 1);
            monsterPanels[i] = Panel(name, lifeTracker, false);
            MONSTER monster = monsterPanels[i].AddComponent<MONSTER>();
            monster.life_start = 20;
            // ToLower turns Monster3 into monster3, so each panel gets its own pref_name, while
            // its Name label reads "Monster 3".
            monster.pref_name = name.ToLower();
            monster.lifeText = Label(name + "Life", monsterPanels[i]);
            // Only the life label gets ThemeFont; the name and input labels keep their default
            // colour.
            monster.lifeText.gameObject.AddComponent<ThemeFont>();
            monster.entered_text = Label(name + "Name", monsterPanels[i], "Monster " + (i + 1));
            monster.edited_text = Label(name + "Input", monsterPanels[i]);
        }
        GameObject d20 = new GameObject("D20", lifeTracker);
        d20.AddComponent<AudioSource>();
        DieHolder dieHolder = d20.AddComponent<DieHolder>();
        // Twenty faces named "d20 face 1" to "d20 face 20", so index 0 holds face 1 and index 19
        // face 20.
        dieHolder.die_pics = Arts("d20 face", 20);
        dieHolder.glowing_20 = Art("d20 face 20 glowing");
        // A null sprite name leaves the Image with no sprite; the die image is given one only by
        // the script.
        dieHolder.shadow_Image = Picture("D20Shadow", d20, null);
        dieHolder.die_Image = Picture("D20Face", d20, null);
        dieHolder.total_text = Label("D20Total", d20);
        dieHolder.dice_sound = Sound("d20 roll");
        dieHolder.thunder_sound = Sound("thunder");

        // NameGenerator and every screen made after it, up to PromoScreen, start hidden; of the
        // Canvas panels only PopDownMenu, LifeTracker and Welcome start shown.
        GameObject nameGenerator = Panel("NameGenerator", canvas, false);
        NameGeneratorScreen nameScreen = nameGenerator.AddComponent<NameGeneratorScreen>();
        nameScreen.profile_object = profile;
        nameScreen.name_text = FontLabel("NpcName", nameGenerator);
        nameScreen.attribute_text = FontLabel("NpcTrait", nameGenerator);
        nameScreen.stats_text = FontLabel("NpcStats", nameGenerator);
        nameScreen.class_stats_text = FontLabel("NpcClass", nameGenerator);
        nameScreen.inventory_text = FontLabel("NpcInventory", nameGenerator);
        HeartSaveButton heart = Picture("Heart", nameGenerator, null).gameObject.AddComponent<HeartSaveButton>();
        heart.heart_set_sprite = Art("heart set");
        heart.heart_non_Set_sprite = Art("heart unset");
        heart.pref_string = "saved_npc_seed";

        GameObject randomQuest = Panel("QuestScreen", canvas, false);
        RandomQuestScreen questScreen = randomQuest.AddComponent<RandomQuestScreen>();
        questScreen.sfx_beer_mug = Sound("beer mug");
        questScreen.quest_text = FontLabel("QuestText", randomQuest);

        GameObject diceScreen = Panel("DiceScreen", canvas, false);
        diceScreen.AddComponent<AudioSource>();
        DieScreen dieScreen = diceScreen.AddComponent<DieScreen>();
        dieScreen.multi_dice_roll = Sound("dice roll");
        dieScreen.single_dice_roll = Sound("die roll");
        dieScreen.dieSquares = new DieSquare[3];
        dieScreen.roll_value_texts = new Text[3];
        dieScreen.individual_roll_buttons = new GameObject[3];
        // Only the first die square is in use at the start: its panel, its isBeingUsed flag and
        // its roll button are on, while squares 2 and 3 and their buttons start off.
        for (int i = 0; i < 3; i++)
        {
            string name = "DieSquare" + (i + 1);
            GameObject squareObject = Panel(name, diceScreen, i == 0);
            DieSquare square = squareObject.AddComponent<DieSquare>();
            square.isBeingUsed = i == 0;
            square.firstText = FontLabel(name + "Count", squareObject);
            square.secondText = FontLabel(name + "Sides", squareObject);
            square.default_pick_Screen = Panel(name + "Picks", squareObject, false);
            dieScreen.dieSquares[i] = square;
            dieScreen.individual_roll_buttons[i] = Picture("Roll" + (i + 1), diceScreen, "roll button").gameObject;
            dieScreen.individual_roll_buttons[i].AddComponent<ThemeButton>();
            dieScreen.individual_roll_buttons[i].SetActive(i == 0);
            dieScreen.roll_value_texts[i] = FontLabel("Total" + (i + 1), diceScreen);
        }
        dieScreen.grand_total_text = FontLabel("GrandTotal", diceScreen);

        GameObject treasureScreen = Panel("TreasureScreen", canvas, false);
        RandomTreasureScreen treasure = treasureScreen.AddComponent<RandomTreasureScreen>();
        treasure.sfx_explosion = Sound("explosion");
        treasure.sfx_locked = Sound("locked");
        treasure.sfx_lockpick = Sound("lockpick");
        treasure.item_name_text = FontLabel("ItemText", treasureScreen);
        treasure.black_screen = Picture("BlackScreen", treasureScreen, "black").gameObject;
        // Both panels sit in the hidden treasure screen; the trap panel is active in itself and
        // the lock panel is not, so only the trap panel shows once the screen opens.
        treasure.trap_panel = Panel("TrapPanel", treasureScreen, true);
        treasure.trap_panel_txt = FontLabel("TrapText", treasure.trap_panel);
        treasure.lock_panel = Panel("LockPanel", treasureScreen, false);
        treasure.lock_panel_txt = FontLabel("LockText", treasure.lock_panel);

        GameObject optionsScreen = Panel("OptionsScreen", canvas, false);
        OptionsScreen options = optionsScreen.AddComponent<OptionsScreen>();
        options.party_level_text = FontLabel("PartyLevel", optionsScreen);
        options.theme_text_num = FontLabel("ThemeNumber", optionsScreen);
        options.theme_name_text = FontLabel("ThemeName", optionsScreen);
        // A bare object whose only component is the CanvasGroup, so the party widget is faded
        // through its alpha alone.
        options.alpha_fader_partwidget = new GameObject("PartyWidget", optionsScreen).AddComponent<CanvasGroup>();
        options.prtyUp = Picture("PartyUp", optionsScreen, "up button").gameObject.AddComponent<Button>();
        options.prtyUp.gameObject.AddComponent<ThemeButton>();
        options.prtyDown = Picture("PartyDown", optionsScreen, "down button").gameObject.AddComponent<Button>();
        options.prtyDown.gameObject.AddComponent<ThemeButton>();
        options.weather_toggle = Label("WeatherToggle", optionsScreen, "Weather").gameObject.AddComponent<Toggle>();
        options.traps_and_locks_toggle = Label("TrapsToggle", optionsScreen, "Traps and locks").gameObject.AddComponent<Toggle>();
        // A chained assignment: both toggles start on.
        options.weather_toggle.isOn = options.traps_and_locks_toggle.isOn = true;
        Picture("OptionsBar", optionsScreen, "bar").gameObject.AddComponent<ThemeSolidColorNoAlpha>();

        GameObject promo = Panel("PromoScreen", canvas, false);
        Label("PromoText", promo, "More tools and games from the studio");

        // Welcome starts shown and is the last Canvas panel, made after all the tool screens.
        GameObject welcome = Panel("Welcome", canvas, true);
        welcome.AddComponent<OneTimeScreen>();
        Label("WelcomeMessage", welcome, "Welcome, game master! Pick a tool from the menu.").gameObject.AddComponent<TypeWriterText>();
        // A sibling of the panels directly under Canvas, not under Welcome.
        Picture("Sparkle", canvas, "sparkle").gameObject.AddComponent<DestroyByTime>();
        new GameObject("TileMap", canvas).AddComponent<TileMap>();

        GameObject master = Root("GameMaster");
        GameMaster gameMaster = master.AddComponent<GameMaster>();
        // The Animator lives on the pop-down menu object, not on GameMaster's own object.
        gameMaster.popDownAnim = popDownMenu.AddComponent<Animator>();
        gameMaster.popDownMenu = popDownMenu;
        gameMaster.popUpClip = new AnimationClip { name = "pop up" };
        gameMaster.popDownClip = new AnimationClip { name = "pop down" };
        gameMaster.monsterPanels = monsterPanels;
        gameMaster.lifeTracker = lifeTracker;
        gameMaster.nameGenerator = nameGenerator;
        gameMaster.randomQuest = randomQuest;
        gameMaster.promoPopUpScreen = promo;
        gameMaster.diceScreen = diceScreen;
        gameMaster.treasureScreen = treasureScreen;
        gameMaster.optionsScreen = optionsScreen;
        gameMaster.shadow_curtain = shadowCurtain;
        gameMaster.profileImage = portrait;
        gameMaster.tumblr_page_url = "https://example.org/news";

        GameObject canvas2 = Root("Canvas2");
        CanvasManager canvasManager = canvas2.AddComponent<CanvasManager>();
        // The order here fixes each screen's index in canvasManager.screens: 0 is MainMenu and 6
        // is Advert.
        string[] screenNames = { "MainMenu", "Recap", "LevelPick", "Settings", "Credits", "BackScreen", "Advert" };
        canvasManager.screens = new CanvasGroup[screenNames.Length];
        for (int i = 0; i < screenNames.Length; i++)
        {
            canvasManager.screens[i] = Label(screenNames[i], canvas2, screenNames[i] + " screen").gameObject.AddComponent<CanvasGroup>();
        }
        GameObject curtain = Picture("Curtain", canvas2, "black").gameObject;
        // The curtain starts inactive and is the only entry of curtains.
        curtain.SetActive(false);
        canvasManager.curtains = new[] { curtain.AddComponent<CanvasGroup>() };

        // Awake and OnEnable run root by root in this order, so the theme controller and BoomBox
        // wake before GameMaster, and GameMaster before the Canvas scripts.
        foreach (GameObject root in new[] { themes, boomBoxObject, master, canvas, canvas2 })
        {
            root.SetActive(true);
        }
        // One frame runs Start for every script woken above and moves game time to 1/64 second, so
        // the scene is started before the first print.
        Engine.RunFrame();
    }

    /// <summary>
    /// Inactive from birth, so nothing added below it wakes until the root is activated.
    /// </summary>
    static GameObject Root(string name)
    {
        GameObject root = new GameObject(name);
        root.SetActive(false);
        return root;
    }

    /// <summary>
    /// The text defaults to empty; a label given no text shows only what a script writes to it.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = new GameObject(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A label that also takes the theme's font colour through ThemeFont.
    /// </summary>
    static Text FontLabel(string name, GameObject parent)
    {
        Text label = Label(name, parent);
        label.gameObject.AddComponent<ThemeFont>();
        return label;
    }

    /// <summary>
    /// A null name gives no sprite; any other name gives a fresh placeholder sprite of that name.
    /// </summary>
    static Image Picture(string name, GameObject parent, string sprite)
    {
        Image picture = new GameObject(name, parent).AddComponent<Image>();
        picture.sprite = sprite == null ? null : Art(sprite);
        return picture;
    }

    /// <summary>
    /// The components are added before SetActive, and since every panel sits under an inactive
    /// root, none of them wakes here whatever active is.
    /// </summary>
    static GameObject Panel(string name, GameObject parent, bool active)
    {
        GameObject panel = Picture(name, parent, "panel").gameObject;
        panel.AddComponent<ThemePanel>();
        panel.SetActive(active);
        return panel;
    }

    static SpriteRenderer Portrayed(string name, GameObject parent)
    {
        return new GameObject(name, parent).AddComponent<SpriteRenderer>();
    }

    /// <summary>
    /// Each call makes a new Sprite, so two calls with the same name give two distinct objects.
    /// </summary>
    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Numbered from 1: Arts("hat", 3) gives "hat 1", "hat 2" and "hat 3" at indexes 0 to 2.
    /// </summary>
    static Sprite[] Arts(string name, int count)
    {
        Sprite[] arts = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            arts[i] = Art(name + " " + (i + 1));
        }
        return arts;
    }

    static AudioClip Sound(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>
    /// Each sprite name starts with the theme's name, as in "Night button".
    /// </summary>
    static Theme_Set Theme(string name, Color font, Color solid)
    {
        return new Theme_Set
        {
            theme_name = name,
            background_img = Art(name + " background"),
            button_img = Art(name + " button"),
            panel_img = Art(name + " panel"),
            font_color = font,
            theme_solid_color = solid,
        };
    }

    /// <summary>
    /// Both the icon and the weather are plain strings here, not sprites.
    /// </summary>
    static WeatherWidget.IconWeatherPair Weather(string icon, string weather)
    {
        return new WeatherWidget.IconWeatherPair { icon = icon, weather = weather };
    }
}
