/*
 * Builds a random character card on a Unity UI screen: a first and last name drawn from fixed
 * tables, a line that is either a trait description or an in-character quote, a portrait choice on
 * the linked NPCProfile, and the stats, class line and inventory of a new NPC. Awake seeds
 * UnityEngine.Random, finds the BoomBox, and then runs the male or female generator once. Each
 * generator calls GenerateNPCData last, so every refresh rewrites all five text fields. The
 * pickers and the quote builder are static and need no instance; they read the shared name tables
 * and the global Unity random state. GetQuote switches on a random index and builds its line from
 * Categories word lists, the name pickers, and bracketed templates that it hands to RPGParser.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using EldeniaGames;
using System;

public class NameGeneratorScreen : MonoBehaviour
{
    /// <summary>
    /// Portrait object that is shown and hidden together with this screen. OnEnable and OnDisable
    /// check it for null, but the name generators call RandomFemale and RandomMale on it with no
    /// check. It must therefore be assigned for Awake and the button-driven refreshes to complete.
    /// </summary>
    public NPCProfile profile_object;

    /// <summary>
    /// Found once in Awake, before the first generator runs. Both generators call Play_tick on it
    /// first, so a BoomBox has to exist in the scene when this screen wakes.
    /// </summary>
    private BoomBox box;
    /// <summary>
    /// Replaced by a new NPC on every GenerateNPCData call. Only that method reads it, right after
    /// creating it, so it holds the NPC currently shown on the card.
    /// </summary>
    private NPC generated_npc;
    
    /// <summary>
    /// These five UI fields are written by Awake's first generation, so they must all be assigned
    /// on the component. Each later button press overwrites them all together.
    /// </summary>
    public Text name_text;
    public Text attribute_text;
    public Text stats_text;
    public Text class_stats_text;
    public Text inventory_text;
    /// <summary>
    /// Mirrors this screen's active state onto the portrait object, so the profile is visible only
    /// while the screen is enabled.
    /// </summary>
    private void OnEnable()
    {
        if (profile_object != null)
        {
            profile_object.gameObject.SetActive(true);
        }
    }
    private void OnDisable()
    {
        if (profile_object != null)
        {
            profile_object.gameObject.SetActive(false);
        }
    }
    private void Awake()
    {
        // DateTime.Now.Millisecond is 0 to 999, so the global Unity generator starts from one of a
        // thousand seeds. Every later Random.value and Random.Range call in this class draws from
        // that state, including the calls made by the static helpers.
        UnityEngine.Random.InitState(DateTime.Now.Millisecond);
        box = FindObjectOfType<BoomBox>();
        // Random.value lies in 0 to 1, so male is chosen for values strictly above 0.5 and female
        // otherwise, about half the time each.
        if (UnityEngine.Random.value > 0.5f)
        {
            GenerateMaleName();
        } 
        else
        {
            GenerateFemaleName();
        }
    }

    
    /// <summary>
    /// The order is click sound, then name, then the trait or quote line, then the portrait, then
    /// the stats panel. Because of this order one call refreshes the whole card, and the name text
    /// never belongs to an older NPC than the stats.
    /// </summary>
    public void GenerateFemaleName()
    {
        box.Play_tick();
        // The int overload of Random.Range excludes its maximum. An array of length 300 therefore
        // yields indices 0 to 299, and an empty table would have no valid index.
        string firstname = femaleFirstNames[UnityEngine.Random.Range(0, femaleFirstNames.Length)];
        string lastname = LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
        name_text.text = firstname + " " + lastname;

        attribute_text.text = GetAttributeOrQuote();

        profile_object.RandomFemale();

        GenerateNPCData();
    }

    /// <summary>
    /// Same sequence as GenerateFemaleName; only the first-name table and the profile call,
    /// RandomMale, differ.
    /// </summary>
    public void GenerateMaleName()
    {
        box.Play_tick();
        string firstname = maleFirstNames[UnityEngine.Random.Range(0, maleFirstNames.Length)];
        string lastname = LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
        name_text.text = firstname + " " + lastname;

        attribute_text.text = GetAttributeOrQuote();

        profile_object.RandomMale();

        GenerateNPCData();
    }

    /// <summary>
    /// Creates a new NPC and reads its ability, level, class, HP and inventory fields into three
    /// text blocks. The shown code never sets these values, so they come from the NPC as
    /// constructed.
    /// </summary>
    public void GenerateNPCData()
    {
        generated_npc = new NPC();
        // Produces six lines, one per ability, each as a short tag followed by the value. With
        // strength 12 the first line reads "STR 12".
        stats_text.text = "STR " + generated_npc.strength + "\nDEX " + generated_npc.dexterity + "\nCON " + generated_npc.constitution + "\nINT " + generated_npc.intelligence + "\nWIS " + generated_npc.wisdom + "\nCHA " + generated_npc.charisma;
        // Two lines: the level followed by the class string, then the total HP. For example, a
        // level 3 NPC with the class string "Rogue" and 14 HP gives "Level 3 Rogue" and "HP 14".
        class_stats_text.text = "Level " + generated_npc.npc_level + " " + generated_npc.player_class_string + "\nHP " + generated_npc.hp_total;
        string inv = "Inventory\n";
        // Each item is followed by a newline, so the text ends with one. An empty inventory leaves
        // just the "Inventory" heading line.
        for(int i = 0; i < generated_npc.inventory_items.Length; i++)
        {
            inv += generated_npc.inventory_items[i] + "\n";
        }
        inventory_text.text = inv;
    }


    /// <summary>
    /// Same male/female split as Awake, except that a value of exactly 0.5 picks the male table
    /// here. The two random indices are drawn independently, so any first name can pair with any
    /// last name.
    /// </summary>
    public static string GetRandomName()
    {
        string name = string.Empty;
        if (UnityEngine.Random.value >= 0.5f)
        {
            name = maleFirstNames[UnityEngine.Random.Range(0, maleFirstNames.Length)] + " " + LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
        }
        else
        {
            name = femaleFirstNames[UnityEngine.Random.Range(0, femaleFirstNames.Length)] + " " + LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
        }

        return name;
    }

    /// <summary>
    /// Returns one name only, never a full name. Values of 0.9 or more pick a male first name
    /// (about 10%), values from 0.6 up to 0.9 pick a female first name (about 30%), and anything
    /// lower picks a last name (about 60%). For example, 0.75 gives a female first name.
    /// </summary>
    public static string GetRandomSingleName()
    {
        float rand = UnityEngine.Random.value;
        if (rand >= 0.9f)
        {
            return maleFirstNames[UnityEngine.Random.Range(0, maleFirstNames.Length)];
        }
        else if (rand >= 0.6f)
        {
            return femaleFirstNames[UnityEngine.Random.Range(0, femaleFirstNames.Length)];
        }
        else
        {
            return LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
        }
    }

    /// <summary>
    /// Used by GetQuote's case 61 to put a full male name inside the template before parsing.
    /// </summary>
    public static string GetRandomMaleName()
    {
        return maleFirstNames[UnityEngine.Random.Range(0, maleFirstNames.Length)] + " " + LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
    }

    public static string GetRandomFemaleName()
    {
        return femaleFirstNames[UnityEngine.Random.Range(0, femaleFirstNames.Length)] + " " + LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
    }

    

    /// <summary>
    /// Shared by every instance and by all static pickers. A few entries, such as "Old" and
    /// "Professor", also appear in the female table, and some are titles or words ("Mr.", "Sir",
    /// "Hungry") that read as epithets once a last name follows.
    /// </summary>
    static string[] maleFirstNames = {"Andy", "Brasmus", "Crent", "Dougan", "Elssor", "Flind", "Barf", "Alfredo", "Alvin", "Old", "Grant", "Hollis", "Igor",
        "Janto", "Kratchet", "Grendel", "Butilin", "Marvin", "Homer", "Miggz", "Lathlan", "Merdo", "Oozie", "Pug", "Quinn", "Rolfe", "Goylent", "Rollo", "Gregor", "Arkanis",
        "Sunny", "Tonrack", "Unk", "Vythor", "Wallace", "Aldous", "Elyon", "Abraxos", "Deder", "Jeepers", "Xedric", "Yarby", "Zirby", "Angus", "Barnabus", "Maximus", "Troy", "Creed", "Ajantis",
        "Casper", "Darby", "Einrick", "Faraday", "Gorb", "Virgil", "Vulcan", "Oeke", "Damian", "Hansel", "Ibby", "Kettle", "Lymbas", "Rocky", "Nails", "Fulvus", "Eyeless", "Neb", "Marple", "Nimbus", "Opel",
        "Pappy", "Seth", "Tiki", "Izogg", "Coran", "Eldoth", "Montaron", "Rumple", "Starbaby", "Teacupanus", "Urgle", "Art", "Cain", "Ottokar", "Sieghard", "Reingard", "Vandercamp", "Wompus", "Xerxes", "Yorkel", "Zorb", "Arden",
        "Cedric", "Silas", "Bernard", "Berney", "Barny", "Crastor", "Clive", "Dennis", "Edmund", "Malvolio", "Fatso", "Gordo", "Hank", "Ignacious", "Jon", "Jack", "Bear", "Blinky", "Lorenzo", "Kip", "Lester", "Lucky", "Manfred",
        "Niles", "Nester", "Finn", "Rommit", "Horace", "Jonen", "Otto", "Percival", "Richard", "Dick", "Silent", "Trebonianus", "Osgood", "Drogo", "Cron", "Timmothy", "Ulrick", "Verdoth", "Wise", "Zalaster", "Mr.", "Liver",
        "Clumsy", "Flint", "Flynn", "Hungry", "Arlen", "Barthalomew", "Champion", "Dagget", "Elvis", "Fat", "Leaf", "Oswyn", "Horatio", "Geoffrey", "Jason", "Kenneth", "Lewis", "Malvor", "Nugget", "Wendelin", "Leon", "Orrin", "Ordinary",
        "Perfect", "Ralph", "Shaggy", "Terrible", "Viktor", "Wesley", "Rudolph", "Falko", "Oslo", "Howell", "Professor", "Abel", "Bing", "Chadwick", "Chuck", "Constantine", "Appleseed", "Olaff", "Dirk", "Elmer", "Fink", "Gunther", "Herbert", "Indiana",
        "Charlemagne", "Bernardus", "Pog", "Sharky", "Jones", "Monty", "Mungo", "Narf", "Orlando", "Fox", "Findegil", "Severus", "Targo", "Mardrag", "Pickle", "Rip", "Skyler", "Vlad", "Willy", "Sir", "Ser",
        "Puck", "Korin", "Rutherford", "Dadroc", "Meaty", "Iron", "Aron", "Moss", "Conrad", "Kafgaroo", "Sasha", "Brave", "Nestor", "Wilbur", "Zechariah", "Torch", "Kurt", "Golden", "Brick", "Bearded", "Chan", "Cloud",
        "Cesare", "Oswald", "Luther", "Lothar", "Sneezy", "Mondaugen", "Hedwig", "Mason", "Wolfe", "Neville", "Nigel", "Marius", "Baron", "Jet", "Arthur", "Vincent", "Gus", "Reuben", "Ghostly", "Blazing",
        "Running", "River", "Edgar", "Kirby", "Dexter", "Rocco", "Stronzo", "Grandpa", "Marlowe", "Mordacai", "Coal", "Ander", "Endo", "Bool", "Magdore", "Dark", "Thor", "Corvus", "Lazlo", "Hamry", "Xander", "Pierre", "Gustave", "Adolph", "Edwin", "Octavius", "Dante" };
    static string[] femaleFirstNames = {"Astrid", "Bertha", "Cornelia", "Dolly", "Ethel", "Fanny", "Gertrude", "Cassilda", "Camilla", "Venus", "Alora", "Old", "Izzy", "Janis", "Kitty", "Lane", "Mouse", "Nightshade",
        "Gretel", "Viola", "Lavinia", "Clara", "Pog", "Safana", "Naughty", "Opel", "Panty", "Raspberry", "Reba", "Starbaby", "Cordelia", "Asenath", "Flash", "Asgard", "Almut", "Herta", "Adelinde", "Aubrey", "Hedwig", "Bruna",
        "Ottilia", "Sigric", "Wulfhild", "Zoodle", "Beefa", "Reefa", "ChiChi", "Melboreth", "Claudia", "Tubble", "Urglegrew", "Vox", "Wildberry", "Xena", "Yak", "Zelda", "Alice", "Aelwyn", "Nemelle", "Natasha",
        "Hoopie", "Betty", "Crella", "Dontha", "Esmerelda", "Fiona", "Gretchen", "Helga", "Juliette", "Sponge", "Umilmare", "Creepers", "Peepers", "Ilsa", "Kyla", "Lilliana", "Myra", "Nobody", "Plicky", "Dancing", "Poppy",
        "Bazal", "Lux", "Bellisima", "Sheknew", "Quinnie", "Rushanda", "Sora", "Tellanna", "Ulma", "Vera", "Wozlane", "Xora", "Snarkle", "Flarby", "Summer", "Silvanna", "Zyri", "Yethlie", "Adonna", "Blissa", "Caring",
        "Diana", "Eliza", "Frida", "Ginger", "Lucy", "Anneth", "Samara", "Grace", "Honda", "Inex", "Kassa", "Lumberry", "Maria", "Noreen", "Olivia", "West", "Snoot", "Ozo", "Paige", "Blossom", "Plucky", "Quick", "Sharra",
        "Tianna", "Uzma", "Vivianna", "Weeping", "Zizi", "Miss", "Missy", "Bunny", "Bonnie", "Silvia", "May", "Daisy", "Bell", "Tottsy", "Tootsie", "Pony", "Ruby", "Naomi",
        "Sonya", "Willa", "Brianna", "Bree", "Annabelle", "Bridget", "Cherry", "Darla", "Darlene", "Erma", "Fatty", "Patches", "Widow", "Marzipan", "Roslin", "Hester", "Judy", "Jumbo", "Krispy", "Lemon",
        "Moonstone", "Silva", "Priscilia", "Cookie", "Nama", "Fifi", "Froggessa", "Olga", "Sugar", "Tilda", "Typhoon", "Ultra", "Vivian", "Wilma", "Lady", "Cheese", "Iniki", "Pearl", "Bathsheba", "Aras", "Bubbles",
        "Petunia", "Honey", "Sasha", "Taffy", "Vyrene", "Irene", "Foxy", "Cecily", "Gwendolen", "Elena", "Vertos", "Iris", "Haunted", "Rainbow", "Florence", "Schnorp", "Griselda", "Raven", "Stormy", "Nova", "Celestial",
        "Jackalynne", "Raining", "Dawn", "Cassi", "Kit", "Grandma", "Frenzied", "Spiced", "Cinnamon", "Lavender", "Rose", "Edna", "Professor", "Shade", 
        "Wyvren", "Mebbeth", "Karina", "Guinevere", "Grusha", "Treasure", "Joomp", "Secret", "Oona", "Nazaria", "Jizelle", "Arora", "Martha"};
    /// <summary>
    /// Some entries are phrases rather than surnames ("the Detested", "of the Swamp", "'n Beans").
    /// Joined after a first name and a space, they produce forms like "Finn the Detested".
    /// </summary>
    static string[] LastNames = {"Arlendor", "Banner", "Dagthor","Dagthark", "Ender", "Seeds", "Slothrop", "Sloth", "Foliage", "Bophin","the Detested","Frastock", "Froggmann", "Wolfmann", "Goldman", "Heathstagg",
            "Pond", "Hillstone","Chins", "Taft","Fallstaff", "Beastlord","Ice", "Journey","Kraggtop","Lorian", "Magehand", "Glittershoe","Crome", "GloomFrost", "Coffee", "Gilded", "Orzo", "Pillsbury", "Quaflo",
            "Rewitzer", "Sordo", "Tornadus", "Ulmire", "Solidkeep", "Noseflare", "Frostbane", "Vlynn", "Wazlly",
        "Xerdomaster", "Yeslock", "Zot", "Zeem", "Alondo", "Beekeeper", "Moonsmoke",
        "Nightswept", "Crentist", "Dent", "Eelmerg", "Floot", "Gliptrig", "Hostog", "Mozart", "the vampire",
        "Snake", "Snow", "Intragg", "Jean", "Krolg", "Lithe", "Moon", "Nodrick", "Orbitsa",
        "Armitage", "Waffles", "Digits", "the faithless", "Pig", "Quail", "Ribbits", "Shlopp",
        "Tungsten", "Unk", "Vlox", "Wyrane", "Bearclaw", "Schrute", "Yarnspinner", "Sweaters", "Yetiback",
        "Zagubipsy", "Angelfish", "Berrycorn", "Cabbage", "Dirt", "Rain", "the toeless", "Serpentine", "Clicks", "Dormer", "Embers",
        "Foghorn", "Hester", "Isenberg", "Cookie", "Peace", "Wirgild",
        "Falcon", "Dunwich", "Jag", "Corn", "Zuthulu", "Wolfsbane",
        "Bones", "Decius", "Song", "Crane", "Bobcat", "Muffin",
        "Volcanus", "Queenberry", "Ratman", "Stilkskins", "Timberwolf",
        "Unger", "Leather", "Wolfsmilk", "Haggfish", "Sunspear",
        "Vulpan", "Wild", "Yonkers", "Argus", "Boggle", "Cart",
        "Nimloth", "Tharbad", "Belsnickel", "Hawk", "Heart", "Lungs",
        "Danby", "Yoshi", "Fang", "Gage", "Hightower", "Innkeeper",
        "Jaggy", "Seaspire", "Toad", "Starhammer", "Kart", "Lackluster",
        "Threadbare", "Nottingham", "Oil", "Bratwurst", "Moonwood",
        "Deep", "Grimlocks", "Porklord", "Quixby", "Rombus", "Smyth",
        "Titus", "Umber", "Vox", "Womple", "Wylum", "Yarley", "Zox", "Appleseed",
        "Bleakday", "Carver", "Digger", "Tomb", "Fireplace", "Goatherder",
        "Hillgiant", "Sheepsherd", "Goatsherd", "Ickybon", "Joes",
        "Kingsly", "Laughingstock", "Maneater", "Noodle", "Olive",
        "Painbringer", "Quick", "Winter", "Rentasword", "Sharkman", "Vain",
        "Wasp", "Zogz", "Aldo", "Baker", "Clacker", "Doom", "Binks",
        "Hoggsbreath", "Elmo", "Farmer", "Goat", "Hythladay", "Hoth", "Jar",
        "Llamaherder", "Llama", "Ink", "Wyrmtooth", "Ratsmile",
        "Mouse", "Nunez", "Water", "Ogg", "Pan", "Rommulus", "Steamship",
        "ElfHater", "Elfriend", "Wishfish", "Zlugg", "Peppermint", "Chambers",
        "Coinsmith", "Hogsmith", "Brickmaker", "Fishcharmer", "Elk",
        "Reindeer", "Mooseface", "Star", "Dopple", "Cakesmith", "Marmalade",
        "Pudding", "Pixel", "Onion", "Pancake", "Hands", "Darf",
        "Marf", "Juice", "Meowmeow", "Poochy", "Gorbage", "Frost", "Eldenia",
        "Peppers", "Toadfish", "Pockets", "Forger", "Dross", "Wyrmface",
        "Cragg", "Boulder", "Oak", "Smarty", "Cube", "Miasma", "Coughing",
        "Coffin", "Meadow", "Forester", "Geegomax", "Luner", "Solar",
        "Astrolabe", "Alchemist", "Wizard", "Wizmann", "of the Forest",
        "of the Swamp", "Lobsters", "Turnip", "Meathead", "Chickenwing",
        "Spice", "Tinwhistle", "the Tall", "the Short", "the Backwards",
        "the Sandwich", "the Lizardman", "Numberwang", "the Sausage",
        "Pumpkin", "Beef", "'n Chedder", "Crusher", "Teeth", "Claws", "Python", "Walnuts",
        "'n Beans", "the Rotund", "Buttons", "Cool", "Cold", "Fire", "Torch", "Dwagon",
        "Ghost", "the Bearded", "Butter", "Cronos", "Stein", "Vogelsang", "Reef", "Dreamfleece",
        "Counterfly", "Nicodemus", "Casanova", "the Stout", "Many Eyes", "the Meandering", "Saturn", "Ogre",
        "Griffon", "Skeleton", "Spirits", "Mint", "Abyss", "Fungus", "Shield", "Muscles", "Bowie", "Cow", "Faust", "Silver",
        "the Calculating", "the Strange", "Strange", "Yurt", "Rancher", "Ranchero", "Nacho", "Skull",
        "Sewer", "of the Sewers", "Storm", "Wool", "Baxter", "Beers", "Byron", "Cherry", "Storms", "Spyros",
        "Mordrake", "Piper", "Goldenlocks", "Seagram", "Burger", "Fletcher", "Gray", "Lovelace", "Trapezoid", "Nog",
        "Beck", "Slumbers", "Dream", "Redgrave", "Grave", "Grease", "Chains", "Poe", "Pink", "Watson", "Pie", "Mustard", "Zombini", "Bamboo", "Cheese", "Hammer", "Sword", "Shadow", "Sledge", "The eyeless"};

    /// <summary>
    /// Values above 0.53 give a quote, so about 47% of calls give a quote and 53% give an attribute
    /// line. GetQuote can itself return an attribute line in cases 20, 35 and 36, so attributes
    /// come up somewhat more often than 53%.
    /// </summary>
    public static string GetAttributeOrQuote()
    {
        float rand = UnityEngine.Random.value;
        return rand > 0.53f ? GetQuote() : GetAttributs();
    }

    public static string GetAttributs()
    {
        // Half the time a first attribute plus " and " goes in front. The result is either a lone
        // second attribute or a pair joined as "first and second"; an empty prefix adds nothing.
        string first = UnityEngine.Random.value > 0.5f ? Categories.GetAttribute_first()+ " and " : string.Empty;
        return first + Categories.GetAttribute_second();
    }

    /// <summary>
    /// The int overload of Random.Range(0, 78) returns 0 to 77 inclusive, so every case label can
    /// be selected.
    /// </summary>
    public static string GetQuote()
    {
        string quote = string.Empty;
        // Every case assigns quote and breaks. Cases 0 to 25 wrap their text in literal double
        // quotes here, cases 26 to 54 return the Categories result unchanged, and cases 55 onward,
        // except the bare "No." in case 66, go through ParseAndAddQuotes.
        switch (UnityEngine.Random.Range(0,78))
        {
            case 0:
                quote = "\"Give me " + Categories.Q1() + " or give me " + Categories.Q2() + "\"";
                break;
            case 1:
                // ca and cb start out equal, so the saying repeats one item. About 10% of the time
                // (values above 0.9) cb is drawn again, and the new draw may still match ca.
                string ca = Categories.GetItemSingular_noEnchants();
                string cb = ca;
                if (UnityEngine.Random.value > 0.9f) { cb = Categories.GetItemSingular_noEnchants(); }
                quote = "\"Live by the " + ca + " and die by the " + cb + "\"";
                break;
            case 2:
                string cc = Categories.GetLifeForm_s();
                // The template has no article before this slot. The life form is therefore run
                // through DetectVowelAndAddA_AN before it joins the fixed choices passed to
                // Categories.GIR, three of which already carry "a" or "an".
                cc = Categories.DetectVowelAndAddA_AN(cc);
                quote = "\"Like taking " + Categories.Q3() + " from " + Categories.GIR(new string[] { "a baby", "an infant", "an unoccupied store", cc }) + "\"";
                break;
            case 3:
                quote = "\"I sell the finest " + Categories.Q4() + "\"";
                break;
            case 4:
                string cd = Categories.Q5();
                cd = Categories.DetectVowelAndAddA_AN(cd);
                quote = "\"I am selling " + cd + "\"";
                break;
            case 5:
                quote = "\"Have you seen my " + Categories.Q6() + "?\"";
                break;
            case 6:
                quote = "\"I am a good friend of " + Categories.Q7() + "\"";
                break;
            case 7:
                string ce = Categories.Q8();
                ce = Categories.DetectVowelAndAddA_AN(ce);
                quote = "\"I just " + Categories.GIR(new string[] { "drank", "brewed", "downed", "found" }) + " " + ce + "\"";
                break;
            case 8:
                quote = "\"Get back you " + Categories.Q25() + " " + Categories.Q9() + "\"";
                break;
            case 9:
                quote = "\"Nothing is as " + Categories.GIR(new string[] { "powerful", "useless", "stupid", "funny", "useful", "mighty" }) + " as " + Categories.Q10() + "\"";
                break;
            case 10:
                quote = "\"Lend me your " + Categories.Q11() + " and I will " + Categories.GIR(new string[] { "tell you a tale", "tell you a secret", "tell you a rumor", "sing you a song", "give it back" }) + "\"";
                break;
            case 11:
                quote = "\"Fear not the gentle " + Categories.Q12() + "\"";
                break;
            case 12:
                string ck = Categories.Q13();
                ck = Categories.DetectVowelAndAddA_AN(ck);
                quote = "\"All I ever wanted was " + ck + "\"";
                break;
            case 13:
                // The value is drawn once and placed in both slots, so the two halves of the
                // proverb always name the same thing.
                string cn = Categories.Q15();
                quote = "\"A " + cn + " in need is a " + cn + " indeed\"";
                break;
            case 14:
                string co = Categories.Q16();
                co = Categories.DetectVowelAndAddA_AN(co);
                quote = "\"I never trust " + co + "\"";
                break;
            case 15:
                quote = "\"Death to all " + Categories.Q17() + "\"";
                break;
            case 16:
                quote = "\"Have you seen my " + Categories.Q15() + "?\"";
                break;
            case 17:
                quote = "\"Do you know " + Categories.Q14() + "?\"";
                break;
            case 18:
                // Unlike this class's own GetQuote, the Categories version is called without
                // wrapping, so the surrounding quotation marks are added here.
                quote = "\"" + Categories.GetQuote() + "\"";
                break;
            case 19:
                string cs = Categories.Q20();
                cs = Categories.DetectVowelAndAddA_AN(cs);
                quote = "\"My " + Categories.Q19() + " is " + cs + "\"";
                break;
            case 20:
                // The random treasure string passes through DetectVowelAndAddA_AN before the
                // EndsWith check, so the final "s" test applies to that processed text.
                string ct = RandomTreasureScreen.GetRandomItemAsString();
                ct = Categories.DetectVowelAndAddA_AN(ct);
                // An item ending in "s" does not produce the trade sentence. The case returns a
                // bare attribute line instead, with no quotation marks.
                if (ct.EndsWith("s"))
                {
                    quote = Categories.GetAttribute_second();
                    break;
                }
                quote = "\"I traded my " + Categories.Q26() + " for " + ct + "\"";
                break;
            case 21:
                string cu = Categories.Q21();
                cu = Categories.DetectVowelAndAddA_AN(cu);
                quote = "\"And they told me I couldn't tame " + cu + "\"";
                break;
            case 22:
                quote = "\"I am writing a book on " + Categories.Q22() + "\"";
                break;
            case 23:
                quote = "\"I am a retired " + Categories.GetProfession_Condition() + "\"";
                break;
            case 24:
                quote = "\"I once saw a " + Categories.Q23() + " that was " + Categories.GetVerb_Gerund() + "\"";
                break;
            case 25:
                quote = "\"The thing about " + Categories.Q24() + " is they're all " + Categories.Q25() + "\"";
                break;
            case 26:
                quote = Categories.Q27();
                break;
            case 27:
                quote = Categories.Q28();
                break;
            case 28:
                quote = Categories.Q29();
                break;
            case 29:
                quote = Categories.Q30();
                break;
            case 30:
                quote = Categories.Q31();
                break;
            case 31:
                quote = Categories.Q32();
                break;
            case 32:
                quote = Categories.Q33();
                break;
            case 33:
                quote = Categories.Q34();
                break;
            case 34:
                quote = Categories.Q35();
                break;
            case 35:
                // Random.value below 0.97 returns an attribute line, so Q36 is reached only about
                // 3% of the time this case is picked.
                if(UnityEngine.Random.value < 0.97f)
                {
                    quote = Categories.GetAttribute_second();
                    break;
                }
                quote = Categories.Q36();
                break;
            case 36:
                // Values below 0.7 return an attribute line, so Q37 is reached about 30% of the
                // time this case is picked.
                if (UnityEngine.Random.value < 0.7f)
                {
                    quote = Categories.GetAttribute_second();
                    break;
                }
                quote = Categories.Q37();
                break;
            case 37:
                quote = Categories.Q38();
                break;
            case 38:
                quote = Categories.Q39();
                break;
            case 39:
                quote = Categories.Q40();
                break;
            case 40:
                quote = Categories.Q41();
                break;
            case 41:
                quote = Categories.Q42();
                break;
            case 42:
                quote = Categories.Q43();
                break;
            case 43:
                quote = Categories.Q44();
                break;
            case 44:
                quote = Categories.Q45();
                break;
            case 45:
                quote = Categories.Q46();
                break;
            case 46:
                quote = Categories.Q47();
                break;
            case 47:
                quote = Categories.Q48();
                break;
            case 48:
                quote = Categories.Q49();
                break;
            case 49:
                quote = Categories.Q50();
                break;
            case 50:
                quote = Categories.Q51();
                break;
            case 51:
                quote = Categories.Q52();
                break;
            case 52:
                quote = Categories.Q53();
                break;
            case 53:
                quote = Categories.Q54();
                break;
            case 54:
                quote = Categories.Q55();
                break;
            case 55:
                // From here on the templates contain bracketed groups with pipe-separated entries,
                // some nested, as in case 56. The whole string is handed to RPGParser.ParseString
                // unchanged apart from the concatenated words.
                quote = ParseAndAddQuotes("Some [weather|fun|luck] [we are having|we are not having]");
                break;
            case 56:
                quote = ParseAndAddQuotes("I wish I was [an adventurer|a skunk|a wizard|a bowl of [lemons|apples|soup]]");
                break;
            case 57:
                quote = ParseAndAddQuotes("I [wet|soiled] [the bed|my pants] and I [am|am not] ashamed to [admit it|do it again|speak of it]");
                break;
            case 58:
                // The item name is concatenated into the template before parsing, so it is part of
                // the text the parser receives alongside the nested bracket groups.
                quote = ParseAndAddQuotes("Sword and a "+ Categories.GetItemSingular_noEnchants()+ "; that is [what I need|the ticket|the secret of[combat|being a loser|defeating your enemies|finance|being a [man|woman|knight|wizard]|my success]]");
                break;
            case 59:
                // ChooseFromCats receives the life-form and consumable category objects as an
                // object array. The returned word fills the slot after "a".
                quote = ParseAndAddQuotes("If I had a " + Categories.ChooseFromCats(new System.Object[] { Categories.lifeform_s, Categories.consumable_s })+
                    " for every [time you pestered me|crook in this town|day I woke up drunk|time I lost my breakfast] I'd be [dead|rich|an idiot|rolling in it|a filthy mutant|a chair]");
                break;
            case 60:
                quote = ParseAndAddQuotes("I am [more than a little|not|somewhat] [afraid|scared|frightened] of all these "+ Categories.GetLifeForm_p()+ " [lurking about|invading the town|being sold as pets|I keep hearing about|on my farm|that ate my family|that can speak]");
                break;
            case 61:
                // GetRandomMaleName runs while this template is built, so it advances the shared
                // Unity random state before the parser and Categories calls that follow.
                quote = ParseAndAddQuotes("Did you know that [" + GetRandomMaleName() + " is[a moron|a crook|as ugly as a "+ Categories.GetLifeForm_s()+ "|a great singer]]?");
                break;
            case 62:
                quote = ParseAndAddQuotes("Only the [strong|weak|ugly|beautiful|weird|ghastly|incompetent|magical|stupid] survive");
                break;
            case 63:
                quote = ParseAndAddQuotes("Legend has it [that [this place is haunted|on a night like this[we all die|we all get along real nice like]]|and I want it back|that "+ Categories.GetLifeForm_p()+ "[can't be trusted|can speak|are tastey]]");
                break;
            case 64:
                quote = ParseAndAddQuotes("In the night, I have seen [teeth|glowing eyes|flaring nostrils|spirits|bats|terrors] [beyond my windowsill|in my dreams|under my bed|in my closet|in the cupboard|through a crack in the wall|in the attic]");
                break;
            case 65:
                quote = ParseAndAddQuotes("[I will feast upon|I will devour] [the children|your soul|this chicken leg|the infinite|a baby "+ Categories.GetLifeForm_s()+"|a "+Categories.GetConsumable_s()+ "][if [I have to|I feel like it|I get hungry enough]|.]");
                break;
            case 66:
                // This is the only fixed reply, and it is returned without surrounding quotation
                // marks.
                quote = "No.";
                break;
            case 67:
                quote = ParseAndAddQuotes("[I need your help.|Please Help!|I am glad I found you.|I need your assistance.|Thank the [heavens|hells]you're here.] My [house|cave|farm|shop|abode|ship|airship|closet|basement|tower|kitchen|workshop] has been taken over by ["+ Categories.GetLifeForm_p() +"|a "+Categories.GetLifeForm_s()+ "].");
                break;
            case 68:
                quote = ParseAndAddQuotes("Can you help? A " + Categories.GetLifeForm_s()+ " stole my [" +Categories.GetItemSingular_noEnchants()+ "|"+ Categories.GetConsumable_s()+ "].");
                break;
            case 69:
                quote = ParseAndAddQuotes("[A hundred gold pieces|Fifty gold pieces|Twenty gold pieces|A bag of " + Categories.GetConsumable_p() + "]to whomever helps me retrieve my [prized|cherished|heirloom|valuable|lost]" + Categories.GetItemSingular_noEnchants() +".");
                break;
            case 70:
                quote = ParseAndAddQuotes("My [favorite|least favorite] thing about [the [circus|mountains|sewers|tavern|underground, secret society|outskirts of town|haunted forest|sea coasts|East woods|North woods|South woods|abandoned tower]|school|wizard school|baking school|midwifery|this journey|this life|the current state of affairs] [is the free "+ Categories.GetConsumable_p() + "|is the " + Categories.GetLifeForm_s() + " infestation].");
                break;
            case 71:
                quote = ParseAndAddQuotes("We're gonna need a [bigger [boat|sword|frying pan|hammer|spellbook|jug of [holy|unholy]water|tankard of [ale|mead|rum|slog]|pair of [boots|pants]]| better [mayor|tavern|system of eliminating all the "+ Categories.GetLifeForm_p() + "]].");
                break;
            case 72:
                quote = ParseAndAddQuotes("I would like to purchase a "+Categories.GetItemSingular_noEnchants() + " and a " + Categories.GetItemSingular_noEnchants()+ " for [reasons [I'd rather not [discuss|get into]|of my own]|my own personal use].");
                break;
            case 73:
                quote = ParseAndAddQuotes("I am planning an [expedition to|adventure in|excavation of] the [forgotten|haunted|evil|unholy|subterranean|ill-fated|ancient|spooky] [swamp|cave|temple|palace|tower|tavern|castle|graveyard|cemetery|bog].");
                break;
            case 74:
                quote = ParseAndAddQuotes("I have [defeated|eaten|devoured] [many|more than a few|hundreds of] ["+Categories.GetLifeForm_p()+"|"+Categories.GetWares_p()+"] [in my day|over the years|for the fun on it].");
                break;
            case 75:
                quote = ParseAndAddQuotes("I seek adventurers [to battle in the arena|to train in the arcane arts|in which to trade|that are pure of heart|brave enough to face my [challenge|soup recipe]|with wits and brawn|in which to clothe in [fine|exquisite|soiled] [garments|armor|robes]]");
                break;
            case 76:
                // GetRandomName uses the same static tables as the card's own name, so the person
                // to locate may share a first or last name with the generated NPC.
                quote = ParseAndAddQuotes("Help me locate " + GetRandomName() + " and I'll [make it worth your while|pay you [47|9|7|17] [gold|silver]|owe you a favor|[cook|bake]you a "+ Categories.GetConsumable_s() + "|give you my "+Categories.GetItemSingular_noEnchants()+"]");
                break;
            case 77:
                quote = ParseAndAddQuotes("You are [strangers in town|not welcome here|trespassing on my [land|farm]|very strange looking]. I would ask you to leave.");
                break;
            default:
                // With Range(0,78) and labels 0 through 77 every draw matches a case, so this
                // label is not hit while the two stay in step.
                quote = "...";
                break;
        }

        return quote;
    }

    static private string ParseAndAddQuotes(string s)
    {
        // Trailing spaces left in the parser's output are trimmed before the closing mark is
        // added. For example, parser output "Only the weird survive  " becomes "\"Only the weird
        // survive\"". Leading spaces are kept.
        return "\"" + RPGParser.ParseString(s).TrimEnd(' ') + "\"" ;
    }
}
