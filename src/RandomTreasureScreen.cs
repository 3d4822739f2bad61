/*
 * Generates random loot text for a Unity UI screen: single items from a forge button, and treasure
 * chests of two to four items that may come locked or trapped. Each item is a nested Random_Item
 * whose constructor picks a category and builds a name from static word arrays, and whose Enchant
 * method adds at most one enchantment. Chest odds, lock and trap difficulty numbers and trap
 * damage all scale with GameMaster.instance.party_level. The last generated item and a flag for
 * whether chest contents are showing persist between button presses, so the enchant button acts
 * only on a forged item. Sounds go through a BoomBox found in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using EldeniaGames;

public class RandomTreasureScreen : MonoBehaviour {

	public Text item_name_text;
	/// <summary>
	/// Most recent item created; after a chest it is the last of that chest's items, and
	/// EnchantmentButton works on it.
	/// </summary>
	public Random_Item last_rand_item;
	public AudioClip sfx_explosion;
	public AudioClip sfx_locked;
	public AudioClip sfx_lockpick;
	public GameObject trap_panel;
	public GameObject black_screen;
	public GameObject lock_panel;
	public Text trap_panel_txt;
	public Text lock_panel_txt;


	/// <summary>
	/// True while a chest's list is on screen. TreasureChestButton sets it, ForgeButton clears it,
	/// and EnchantmentButton checks it so that enchanting does not overwrite the chest list with a
	/// single item.
	/// </summary>
	private bool treasure_chest_contents_displayed = false;
	BoomBox box;
	/// <summary>
	/// Finds the BoomBox before any button can use it, and starts with the trap panel and black
	/// screen hidden.
	/// </summary>
	void Awake(){
		box = FindObjectOfType<BoomBox> ();
		trap_panel.SetActive (false);
		black_screen.SetActive (false);
	}
	
	/// <summary>
	/// Clears the trap overlay and the chest flag, then shows one new unenchanted item, which
	/// EnchantmentButton can enchant afterwards.
	/// </summary>
	public void ForgeButton(){
		trap_panel.SetActive (false);
		black_screen.SetActive (false);
		treasure_chest_contents_displayed = false;
		box.Play_tick ();
		last_rand_item = CreateItem ();
		UpdateScreenStuff (last_rand_item);
	}

	/// <summary>
	/// Shows the trap panel over the screen with text from GetRandomTrap. It is reached either
	/// straight from a chest roll or after unlocking.
	/// </summary>
	public void TrappedChest(){
		trap_panel.SetActive (true);
		black_screen.SetActive (true);
		trap_panel_txt.text = GetRandomTrap ();
		box.PlaySFX (sfx_explosion);
	}

	public void LockedChest(){
		lock_panel.SetActive (true);
		black_screen.SetActive (true);
		
		int level = GameMaster.instance.party_level;
		// Integer Range excludes its upper bound, so DC runs from level-5 to level+9; at level 8
		// that is 3..16. At low levels the range dips below zero, and a negative DC is rerolled to
		// 10..14, while a DC of exactly 0 is kept.
		int DC = Random.Range (level - 5, level + 10);
		if (DC < 0) {
			DC = Random.Range (10, 15);
		}
		
		string d = EldeniaGames.RPGParser.ParseString ("The [reinforced [pine|oak|steel|stone]] chest is locked with a [heavy|strange|rusted] lock.");
		lock_panel_txt.text = d + "\n\nLocked.\n[DC " + DC + "]\n\n*Click to close*";
		box.PlaySFX (sfx_locked);
	}

	/// <summary>
	/// Closes the lock overlay, then gives the opened chest the same level-based trap chance an
	/// unlocked chest gets in TreasureChestButton. The chest contents were already written there,
	/// so nothing is regenerated here.
	/// </summary>
	public void UnlockChestAction(){
		lock_panel.SetActive (false);
		black_screen.SetActive (false);
		
		box.PlaySFX (sfx_lockpick);
		
		if (GetIsTrapped()) {
			TrappedChest ();
		}

	}

	/// <summary>
	/// Builds the trap text from a base trap chosen from six kinds. At high level a rarer effect
	/// may replace it, and a disarm DC is always appended.
	/// </summary>
	public string GetRandomTrap(){
		string t = string.Empty;
		// Range(1,7) gives 1..6, one value per base trap case.
		int rand = Random.Range (1, 7);
		int level = GameMaster.instance.party_level;
		int roll = 1;
		// Dice count runs from level-8 to level. At level 10 that is 2..10 dice. A count below
		// one is rerolled to 1..3.
		int num_dice = Random.Range (level - 8, level + 1);
		if (num_dice <= 0) {
			num_dice = Random.Range (1, 4);
		}
		switch (rand) {
		case 1:
			t = RPGParser.ParseString ("Spikes [jab|erupt|stab] out of the chest dealing " + num_dice + "D4 piercing damage.");
			break;
		case 2:
			t = RPGParser.ParseString ("Flames [shoot|erupt|hiss] from the chest dealing " + num_dice + "D4 fire damage.");
			break;
		case 3:
			t = RPGParser.ParseString ("Electricity [zaps|sparks|arcs] from the chest dealing " + num_dice + "D4 electric damage.");
			break;
		case 4:
			t = RPGParser.ParseString ("Acid [bubbles|erupts|sprays] out of the chest dealing "+num_dice+ "D4 acid damage.");
			break;
		case 5:
			t = RPGParser.ParseString ("A frost bolt [blasts|shatters|erupts] from the chest dealing " + num_dice + "D4 ice damage.");
			break;
		case 6:
			// The poison case adds a constitution check of 10..18 and a duration of 1..3 rounds,
			// both drawn while the string is built.
			t = RPGParser.ParseString ("Poison [spews|darts|sprays] from the chest dealing " + num_dice + "D4 poison damage.\n"+
				"A constitution check of " + Random.Range (10,19) + " must be made to prevent D4 poison damage each round for "+Random.Range(1,4)+" rounds.");
			break;
		}


		// Above level 10, a value over 0.88 (about 12%) replaces the base text entirely with one
		// of seven rare effects; num_dice from above still sets the explosion's D6 count.
		if(level > 10 && Random.value > 0.88f){
			// 1..7, matching the seven cases below.
			rand = Random.Range(1,8);
			switch(rand){
			case 1:
				t = RPGParser.ParseString ("An explosion [blasts|erupts] as you [open|touch] the chest dealing "+num_dice+"D6 fire damage to everything in a 30ft radius.");
				break;
			case 2:
				// Only the life-form phrase from Categories is inserted into the parser pattern;
				// the rest of the disease wording comes from the bracketed choices.
				string disease_lifeform = Categories.GetLifeForm_s();
				t = RPGParser.ParseString ("As you open the chest a sickening feeling creeps over you. You have contracted [syphilis|hairloss|"+
					"[mindrot|idiots|feline|ugly|bloodlust|itchy|dance|the deadly "+disease_lifeform+"|melting-flesh|popping-boil|lizardman attraction]"+
					"[disease|fever|pox]]."
					);
				break;
			case 3:
				t = RPGParser.ParseString ("You hear a mechanical thud. The walls begin inching together to smash you into [jelly|goo|slime|pancakes].");
				break;
			case 4:
				string creatures = Categories.GetLifeForm_p();
				int num_creatures = Random.Range(2,4);
				// This text does not go through RPGParser; the creature count is 2 or 3.
				t = "A secret door flings open releasing "+num_creatures.ToString()+" "+ creatures + " into the room!";
				break;
			case 5:
				t = "You get a funny sensation. You are cursed with the curse of gender-bender. You are now the opposite sex.";
				break;
			case 6:
				// Level is at least 11 here, so the exclusive bound level+8 is at least 19 and the
				// DC runs 12..level+7, for example 12..18 at level 11.
				roll = Random.Range(12,level+8);
				t = "You cannot move. Your skin drains of color. A look of horror freezes on your face as you turn to stone.\n"+
					"[Resist difficulty: DC " + roll +"]";
				break;
			case 7:
				roll = Random.Range(12,level+8);
				// Integer division halves the DC to get the round count: DC 15 gives 7 rounds, and
				// DC 12 gives 6.
				int turns = roll/2;
				t = RPGParser.ParseString("Neon green, blue, and salmon flashes before your eyes. You are paralyzed for " +turns+" rounds." +
					"\n[Resist difficulty: DC " + roll+"]");
				break;
			}
		}
			
		
		// Every trap text, base or rare, ends with a disarm DC of 12..level+12; at level 5 that is
		// 12..17.
		t += "\n\n\n"+"[disarm difficulty: DC " + Random.Range(12,level+13) + "]";

		return t;
	}

	/// <summary>
	/// The chance is 1% per party level compared against Random.value, so level 10 gives 10% and
	/// level 0 never traps.
	/// </summary>
	public bool GetIsTrapped(){
		float d = 0.01f * GameMaster.instance.party_level;
		float rand = Random.value;
		return rand < d;
	}

	/// <summary>
	/// This is twice the trap rate at 2% per level, so 20% at level 10; at level 50 the threshold
	/// reaches 1.0.
	/// </summary>
	public bool GetIsLocked(){
		float d = 0.02f * GameMaster.instance.party_level;
		float rand = Random.value;
		return rand < d;
	}

	/// <summary>
	/// Rolls a lock first and rolls a trap only when the chest was not locked. Both rolls are
	/// skipped when the "traps" preference is anything but 1, and it defaults to 1. The item list
	/// is written under any overlay either way, and the creak plays only for a chest that opened
	/// without a lock.
	/// </summary>
	public void TreasureChestButton(){

		bool do_traps = PlayerPrefs.GetInt ("traps", 1) == 1;
		bool did_lock = false;
		if ((do_traps) && (GetIsLocked())){
			LockedChest ();
			did_lock = true;
		}

		if( (do_traps) && (!did_lock) && (GetIsTrapped())){
			TrappedChest ();
		}

		treasure_chest_contents_displayed = true;
		string result = string.Empty;
		// Two to four items; each has about a 38% chance (value >= 0.62) of an enchantment.
		int rand_num_of_items = Random.Range (2, 5);
		for (int i = 0; i < rand_num_of_items; i++) {
			last_rand_item = CreateItem ();
			if(Random.value >= 0.62f){
				last_rand_item.Enchant();
			}
			// Each line is the name, a space, then the enchantment, which is empty for unenchanted
			// items.
			result+=last_rand_item.item_name+" "+last_rand_item.item_enchantment+"\n";
		}
		item_name_text.text = result;
		if (!did_lock) {
			box.Play_creaking ();
		}
	}

	/// <summary>
	/// Works only on a forged item. Enchant returns early when an enchantment already exists, so
	/// repeated presses keep the first one and only redraw it.
	/// </summary>
	public void EnchantmentButton(){
		if (last_rand_item != null && (!treasure_chest_contents_displayed)) {
			box.Play_tick ();
			last_rand_item.Enchant ();
			UpdateScreenStuff(last_rand_item);
		}
	}

	/// <summary>
	/// Static helper that returns a one-line item with the same 38% enchant chance as chest items,
	/// without touching the screen.
	/// </summary>
	public static string GetRandomItemAsString(){
		Random_Item rand_item = CreateItem ();

		if (Random.value >= 0.62f) {
			rand_item.Enchant ();
		}

		// Drops the separator when no enchantment was added. Enchant sets one for every category
		// 0..5, so the empty case comes only from a failed 38% roll.
		if (rand_item.item_enchantment != string.Empty) {
			return rand_item.item_name + " " + rand_item.item_enchantment;
		} else {
			return rand_item.item_name;
		}
	}

	/// <summary>
	/// Returns the bare name with no enchantment roll.
	/// </summary>
	public static string GetRandomItemAsStringNoEnchant(){
		Random_Item rand_item = CreateItem ();
		return rand_item.item_name;
	}

	/// <summary>
	/// Single factory used by the buttons and the static helpers.
	/// </summary>
	public static Random_Item CreateItem(){
		return new Random_Item ();
	}

	private void UpdateScreenStuff(Random_Item item){
		item_name_text.text = item.item_name + " " + item.item_enchantment;
	}

	/// <summary>
	/// One generated item: the category is fixed and item_name is built at construction, and
	/// item_enchantment stays empty until Enchant fills it.
	/// </summary>
	public class Random_Item{
		/// <summary>
		/// Category codes stored in category_of_item and used by both the GetName and Enchant
		/// switches.
		/// </summary>
		public const int WEAPON = 0;
		public const int ARMOR = 1;
		public const int HAT = 2;
		public const int TRINKET = 3;
		public const int RING = 4;
		public const int POTION = 5;
		
		public sbyte item_category;
		public sbyte enchantment_category;
	 	public string item_name;
		public string item_enchantment;
		public int category_of_item;
		/// <summary>
		/// Set when an NPC name went into the prefix or the enchantment, so that Enchant does not
		/// add a second name-based enchantment.
		/// </summary>
		public bool used_npc_name;
		/// <summary>
		/// The word lists are static and shared by every item. Indices always come from
		/// Random.Range(0, Length), so entries can be added or removed without other changes.
		/// </summary>
		public static string[] weapon_array = new string[]{"sword","flail","warhammer","staff","katana","bow","compound bow","crossbow","dagger","knife",
		"darts","mace","cudgel","maul","pitchfork","spear","halberd","glaive","scimitar","pick","boomerang","slingshot","yo-yo","scythe",
		"mallet","whip","spiked gauntlets","fork","club","morning star","arrows","two-handed longsword", "cleaver", "throwing stars","axe","stiletto","sledgehammer",
		"battle axe","trident","saber"};
		
		public static string[] modifier_weapons = new string[]{"iron","wooden","stone","golden","copper","bronze","steel","bone",
		"crystal","excellent","sharp","heavy","rusty","old","fine","broken","lightweight","multicolored","slimy","miniature","oversized",
		"ancient","trusted","pewter","shadow glass","silver","malformed","multipurpose","handy"};
		
		public static string[] armor_array = new string[]{"chestplate","ringmail","chainmail","greaves","gauntlets",
			"horned helmet","helmet","gorget","boots","sandals","belt","girdle","bracers","shoulder pads",
		"lizardman armor","helm","buckler","shield","heater shield","chastity belt","plate mail","ring mail","bucket helm"};
		
		public static string[] modifiers_armor = new string[]{"iron","wooden","stone","golden","copper","bronze","steel","bone",
			"crystal","excellent","heavy","rusty","old","broken","lightweight","multicolored","slimy","miniature","oversized",
			"ancient","foul smelling","leather","furlined","padded","unfashionable","fashionable","winter","summer","uranium",
			"chartreuse","soiled","jewel encrusted","brightly glowing"};

		
		public static string[] potion_array = new string[]{"vial","decanter","potion","bottle"};
		public static string[] modifiers_potion = new string[]{"glass","wooded","obsidian","crystal","ancient","half empty","foul smelling",
			"pleasant smelling","fragrant","aromatic","noxious","noisome","nauseating"};
		
		/// <summary>
		/// The ParseString calls here run once, when the static array is initialized, so their two
		/// results stay the same for every potion while the class remains loaded.
		/// </summary>
		public static string[] potion_enchantments = new string[]{"of glib lips","of incredible "+RPGParser.ParseString("[dance moves|thievery|laziness]"),
			"of fire belching","of pants on fire",
			"of icy stares","of healing","of regenerating "+ RPGParser.ParseString("[limbs|legs|arms|hair]"),"of love","of invisibility",
			"of extra brains","of extra muscles","of quick reflex","of the wise","of armored skin","of barfing","of no muscles",
			"of no brains","of death","of random accidents","of dream traveling","of big jumping","of halitosis",
			"of bubble belching","of fire defense","of electrical malfeasance"};
		
		public static string[] ring_array = {"gold ring","silver ring","copper ring","saphire ring", "ruby ring", "emerald ring",
			"stone ring","dragon ring","amulet","necklace","brooch","jade pin","ruby amulet","diamond amulet","earring","pearl necklace",
			"eyeglasses","monocle","glass eye","golden tooth","silver bracelet","wrist sundial","tiara","nose ring",
			"invisible ring"
		};
		public static string[] ring_enchantments = new string[]{"of luck","of exoskeleton","of lungfish","of feather friend","of the troll chef",
			"of deadly blades","of extra spells","of shadow stealth","of invisibility","of charming good looks",
			"of ugliness","of stupidity","of forsight","of unimpeded dancing","of cursed luck","of lizardman warding",
			"of muscle flexing","of oatmeal","of speed reading","of bureaucracy","of the dreadful","of the gorgons",
			"of righteousness","of worthlessness","of the grand merchant","of the grand swordsman","of the grand wizard",
			"of squirrel chatting","of wolf nostril","of the newt queen","of lion claws","of walrus ferocity","of conversing skeletons",
			"of accidental explosions","of dolphin chatting","of bad jokes","of infinite puns","of extra eyeballs",
			"of the gullible","of vines and thorns"
			};
		
		public static string[] trinkets_array = new string[]{"spoon","lantern","bag","marbles","feather quill",
			"candle","mirror","horn","lute","whistle","sand","dust","powder","doll","puzzle box","acorns","walnuts","teeth",
			"rope","chain","glue","oil","bucket","lockpicks","goblet","mug","ruby","diamond","knot","poker",
			"cards","rug","carpet","magnet","sponge","clock","hourglass","manacles","lizardman briefcase","skillet","smoking pipe",
			"book","tome","gold coin",
			"wizard robe",
			"scroll",
			"torch",
			"leather bag","bagpipe","banjo","wand","orb","badge","spinning top","grimoire","glass eye","basket","monkey's paw",
			"rat tail","map","corn cob holders"
		};
		public static string[] enchantments_trinkets = new string[]{"of the ancients",
			"of mysterious origin","of usefulness","of luck","of evil omens","of kismet","of mildew magic","of holy virtue","of evil urges",
			"of silent shadow","of tempted virtue","of charm","of false value","of false pretense","of undesirable consequence",
			"of infinite possibility","of disturbing nature","of undead summoning","of undead attraction",
			"of lizardman attraction","of goat summoning","of spooks","of illusion",
			"of chanting obsolescence","of the dragonfly","of banished dreams","of imprisoned tongues","of impossible dimensions","of unknown gods","of ogre intellect",
			"of preponderance","of evil eyeballs","of snake summoning","of stolen delights","of frogs","of promised mishaps",
			"of unhampered negligence","of toxic insight","of inspired ignorance","of lucky toes",
			"of extra ale","of insufficient lore","of great gas","of tooth aches"
		};
		
		/// <summary>
		/// HAT items draw from this list, which is mostly clothing, and they take their
		/// enchantments from armor_enchantments.
		/// </summary>
		public static string[] hat_array = {"cap","top hat","jesters cap","cowboy hat","wolf cloak","cloak","hood","wizard robe","robe","cape",
			"doublet","shirt","pantaloons","silk gloves","tube socks","fancy dress","silk robe","silk cape","wool hat",
			"bandoleer","saddle","buskins","cowl","tunic","fez","tabard","underpants","suspenders","mask","headdress","sash","headband",
			"lederhosen","feather boa","corset","hoop skirt","clogs","bonnet","sombrero","toga","cargo shorts"
		};
		public static string[] armor_enchantments = new string[]{"of slime","of spikes","of fire resistance","of frost resistance","of shock resistance","of acid resistance",
			"of itchiness","of arrow deflection","of magic resistance","of lizardman warding","with secret pockets","of comfortability","of discomfort","of evil",
			"of bravery","of cowardice","of the walrus knight","of ultimate protection","of vulnerability","of the wolf","of sharkskin",
			"of the jester","of quick exit","of illusion","of spell warding","of the Kragnax","of fish odor","of the lungfish","of eel slime",
			"of yak speaking","of dream wool","of tortoise speed","of ventilation","of near constant bathroom breaks","of everything hurts",
			"of pleasure without limits","of extra fast sinking","with tassles",
			"of extra absorbency",
			"of existential flatulence","wrapped in thorns","soaked in blood","with a cup holder","of waltzing clowns","tempered with dragon scale",
			"tempered with eldenia shell","of foaming ale"
		};
		
		public static string[] weapon_enchantments = new string[]{
			"of flame","of frost","of slime","of zapping","of lizardman slaying","of poison","of blood","of evil","of holiness",
			"of coin stealing","of health drain","of confusion","of petrification","of fear","of terror","of agony","of glowing near lizards","of the occasional explosion",
			"of foul gas","of huge muscles","of toads","of wind","of hammer time","of throwing","of swiftness","of break dancing","of cold blood","of the grand assassin",
			"of juggling","of undead chopping","of spider squashing","of teleportation","of mutation","of spiders","of swarming gnats",
			"of swarming bees","of swarming frogs","of fiends","of angelic fury","of rage chopping","of star fire","of ogre juicing","of effervescent pink bubbles",
			"of uncontrollable chop chop","of fairy dust","of disrobing","of head splitting","of moon embers","of undead megadeath","of foam"
		};
		
		/// <summary>
		/// Range(0,5) yields 0..4, WEAPON through RING. POTION (5) comes only from the separate
		/// 1-in-21 roll that overrides the first pick, so about 4.8% of items are potions.
		/// </summary>
		public Random_Item(){
			item_enchantment = string.Empty;
			item_name = string.Empty;

			category_of_item = Random.Range (0, 5);

			if (Random.Range (0, 21) == 20) {
				category_of_item = POTION;
			}

			item_name = GetName (category_of_item);
		}
		
		/// <summary>
		/// Builds the name from an optional possessive NPC prefix (13%, value &gt;= 0.87) plus a
		/// category noun. Weapons, armor and potions also get a modifier half the time, so a weapon
		/// can be "&lt;name&gt;'s rusty dagger", "rusty dagger" or just "dagger".
		/// </summary>
		private string GetName(int item_cat){
			string prefix = string.Empty;
			
			if (Random.value >= 0.87f) {
				prefix = NameGeneratorScreen.GetRandomName() + "'s ";
				used_npc_name = true;
			}
			
			// The default case only runs for an unknown category and returns just the prefix.
			switch (item_cat) {
			case WEAPON:
				if (Random.value > 0.5f) {
					prefix += modifier_weapons [Random.Range (0, modifier_weapons.Length)];
					prefix += " " + GetWeapon ();
				} else {
					prefix += GetWeapon ();
				}
				break;
			case ARMOR:
				if (Random.value > 0.5f) {
					prefix += modifiers_armor [Random.Range (0, modifiers_armor.Length)];
					prefix += " " + GetArmor ();
				} else {
					prefix += GetArmor ();
				}
				break;
			case POTION:
				if (Random.value > 0.5f) {
					prefix += modifiers_potion [Random.Range (0, modifiers_potion.Length)];
					prefix += " " + GetPotion ();
				} else {
					prefix += GetPotion ();
				}
				break;
			case TRINKET:
				prefix += GetTrinket ();
				break;
			case RING:
				prefix += GetRing ();
				break;
			case HAT:
				prefix += GetHat ();
				break;
			default:
				break;
			}
			return prefix;
		}
		
		/// <summary>
		/// Adds at most one enchantment. About 15% of items without an NPC name get a name-based
		/// one; the rest draw from their category, with a 5% chance of a composed phrase for
		/// weapons, armor, potions and trinkets.
		/// </summary>
		public void Enchant(){
			//if already enchanted
			if (item_enchantment != string.Empty) {
				return;
			}
			
			
			//if no npc name used yet, 15% chance
			if ((!used_npc_name) && (Random.value >= 0.85)) {
				
				
				// Each branch draws a fresh Random.value: about 10% become haunted, 0.1% of the
				// rest get the demon, and the remaining roughly 90% become "of <name>". Only that
				// last branch sets used_npc_name.
				if (Random.value > 0.9) {
					item_enchantment = "haunted by the spirit of " + NameGeneratorScreen.GetRandomName ();
				} else if (Random.value > 0.999) {
					item_enchantment = "possessed by the arch demon Garbalazog";
				} else {
					item_enchantment = "of " + NameGeneratorScreen.GetRandomName ();
					used_npc_name = true;
				}
				
			} else {

				switch(category_of_item){
				case WEAPON:
							// Five percent of weapon enchantments are composed, split evenly
							// between a life form plus Categories.GIR over the listed words and
							// "of the <insult adjective> <profession>".
							if(Random.value >= 0.95f){
								if(Random.value > 0.5f){
									string life = Categories.GetLifeForm_s();
									string gir = Categories.GIR(new string[]{"squashing","smashing","friendship","love","removal","telepathy"});
									item_enchantment = "of " + life+ " " +gir;
								}
								else{
									string adj = Categories.GetInsult_adj();
									string pc = Categories.GetProfession_Condition();
									item_enchantment = "of the "+adj+" "+pc;
								}
							}
							else{
								item_enchantment = weapon_enchantments[Random.Range(0,weapon_enchantments.Length)];
							}
					break;
				case ARMOR:
							if(Random.value >= 0.95f){
								if(Random.value > 0.5f){
									string life = Categories.GetLifeForm_s();
									string gir = Categories.GIR(new string[]{"protection","deflection","infestation","form","empathy"});
									item_enchantment = "of " + life+ " " +gir;
								}
								else{
									string consumable = Categories.GetConsumable_s();
									// This branch yields the form "of <consumable> storage".
									item_enchantment = "of " + consumable + " storage";
								}
							}
							else{
								
								item_enchantment = armor_enchantments[Random.Range(0,armor_enchantments.Length)];
							}
					break;
				case POTION:
							if(Random.value >= 0.95f){
								// Five percent of potions get "of <adjective> <subject>" from the
								// two lists passed to GIR.
								string adj = Categories.GIR(new string[]{"ultra powerful",
									"unsightly",
									"magnificent",
									"inspiring",
									"impressive"});
								string subj = Categories.GIR(new string[]{"mathematics",
									"speed reading",
									"yelling",
									"bartering",
									"smithing",
									"punching",
									"medicinal lore",
									"necromancy",
									"sweating"});
								item_enchantment = "of "+adj+" "+subj;
							}
							else{
								item_enchantment = potion_enchantments[Random.Range(0,potion_enchantments.Length)];
							}
					break;
				case TRINKET:
							if(Random.value >= 0.95f){
								string adj = Categories.GIR(new string[]{"forgetful","disastrous","unintended","uninterrupted",
									"secret","deadly","zealous"});
								string subj = Categories.GIR(new string[]{"horse laughing","future sight","dreams","blood","hunger","lust","bewilderment",
									Categories.GetLifeForm_s()+" fascination","sweating"});
								item_enchantment = "of "+adj+" "+subj;
							}
							else{
								item_enchantment = enchantments_trinkets[Random.Range(0,enchantments_trinkets.Length)];
							}
					break;
				case RING:
					// Rings have no rare composed case.
					item_enchantment = ring_enchantments[Random.Range(0,ring_enchantments.Length)];
					break;
				case HAT:
					// Hats share the armor enchantment list.
					item_enchantment = armor_enchantments[Random.Range(0,armor_enchantments.Length)];
					break;
				default:
					break;
				}
			}
		}
		
		private string GetWeapon(){
			// One percent of weapons are a zombie arm instead of a list entry.
			if (Random.value >= 0.99f) {
				return "severed zombie arm";
			}
			return weapon_array[Random.Range(0,weapon_array.Length)];
		}
		
		private string GetArmor(){
			return armor_array [Random.Range (0, armor_array.Length)];
		}
		
		private string GetPotion(){
			return potion_array [Random.Range (0, potion_array.Length)];
		}
		
		private string GetTrinket(){
			return trinkets_array [Random.Range (0, trinkets_array.Length)];
		}
		
		private string GetRing(){
			return ring_array [Random.Range (0, ring_array.Length)];
		}
		private string GetHat(){
			return hat_array[Random.Range(0, hat_array.Length)];
		}
	}
}
