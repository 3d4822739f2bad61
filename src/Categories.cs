/*
 * Generates random flavor text for characters: short noun fragments and whole quoted sentences.
 * The word lists live in static string arrays at the bottom of the class. GIR picks one entry from
 * a single array, and ChooseFromCats first picks one array out of several and then an entry from
 * it. The Get methods wrap GIR for one list each, Q1 to Q26 return fragments, and Q27 to Q55 and
 * GetQuote return sentences. Item names and personal names come from RandomTreasureScreen and
 * NameGeneratorScreen, and every choice draws from UnityEngine.Random, so results follow its
 * shared state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using EldeniaGames;

/// <summary>
/// Every member shown is static and none reads instance state, so callers use Categories.Name
/// directly.
/// </summary>
public class Categories : MonoBehaviour {
	
	/// <summary>
	/// Picks one entry with equal odds: the integer overload of Random.Range excludes its upper
	/// bound, so for a 5-element array the index is 0 to 4. The array must have at least one
	/// element, because Range(0, 0) returns 0 and indexing an empty array throws.
	/// </summary>
	public static string GIR (string[] s_a) // Get Item From Array
	{
		return s_a [Random.Range (0, s_a.Length)]; 
	}

	/// <summary>
	/// Accepts either one string array or several arrays. With a single string[] argument, C#
	/// passes that array itself as cat_list through array covariance, so its elements are strings.
	/// With two or more arrays, the compiler wraps them in a new object[] whose elements are the
	/// arrays.
	/// </summary>
	public static string ChooseFromCats (params object[] cat_list)
	{
		int max_index = cat_list.Length;
		// Tells the two shapes apart by the type of the first element: a string means the caller
		// passed one word list, which is then searched directly. cat_list must not be empty, and
		// its first element must not be null.
		if (cat_list[0].GetType () == string.Empty.GetType ()) 
		{
			return GIR ((string[]) cat_list);
		}
		else 
		{
			// Each array has the same chance regardless of its length, so a one-word array
			// competes equally with a list of forty words. Example: with three arrays, Range(0, 3)
			// yields 0, 1 or 2, each about a third of the time, and GIR then picks within that
			// array. Every argument must be a string[] for the cast to succeed.
			string[] chosen_array = (string[])cat_list[Random.Range(0, max_index)];

			return GIR (chosen_array);

		}
	}
	/// <summary>
	/// Lowercases the word and prefixes an article: "an" when the first letter is a, e, i or o, and
	/// "a" for anything else, u included. Example: "Elephant" becomes "an elephant", and "unicorn"
	/// becomes "a unicorn". The input must be non-empty, because its first character is read
	/// directly.
	/// </summary>
	public static string DetectVowelAndAddA_AN (string s)
	{
		// Lowering the whole string drops any capital letters. Callers that want a capital at the
		// start, such as Q54, put it back afterwards.
		s = s.ToLower ();
		char[] alphabet = s.ToCharArray ();
		char c = alphabet [0];
		if (c == 'a' || c == 'i' || c == 'e' || c == 'o') {
			s = "an " + s;
			return s;
		} else {
			return "a " + s;
		}
	}

	/// <summary>
	/// Each Get method returns one random entry from the single list it names by passing that list
	/// to GIR.
	/// </summary>
	public static string GetLifeForm_s ()
	{
		return Categories.GIR (lifeform_s);
	}
	public static string GetLifeForm_p ()
	{
		return Categories.GIR (lifeform_p);
	}
	public static string GetInsult_adj ()
	{
		return Categories.GIR (insult_adj);
	}
	public static string GetCompliment_adj ()
	{
		return Categories.GIR (compliment_adj);
	}
	public static string GetInsult_noun ()
	{
		return Categories.GIR (insult_noun);
	}
	public static string GetInanimate_p ()
	{
		return Categories.GIR (inanimate_p);
	}
	public static string GetProfession_Condition ()
	{
		return Categories.GIR (profession_condition);
	}
	public static string GetVerb_Gerund ()
	{
		return Categories.GIR (verb_gerund);
	}
	public static string GetWares_p ()
	{
		return Categories.GIR (wares_p);
	}
	public static string GetVirtue ()
	{
		return Categories.GIR (virtues);
	}

	public static string GetBodypart_s ()
	{
		return Categories.GIR (bodypart_s);
	}
	public static string GetConsumable_p ()
	{
		return Categories.GIR (consumable_p);
	}
	public static string GetConsumable_s ()
	{
		return Categories.GIR (consumable_s);
	}
	public static string GetHuman_s ()
	{
		return Categories.GIR (human_s);
	}
	public static string GetAttribute_second ()
	{
		return Categories.GIR (attribute_second);
	}
	public static string GetAttribute_first ()
	{
		return Categories.GIR (attribute_first);
	}
	public static string GetLifePeriod ()
	{
		return Categories.GIR (lifePeriods);
	}

	/// <summary>
	/// Returns a random item name that does not end in "s". It asks RandomTreasureScreen.CreateItem
	/// for an item and uses its name, unless used_npc_name is set; in that case it draws from the
	/// potion, weapon, trinket and hat arrays instead. A name ending in "s" counts as plural, and
	/// the whole method runs again with a fresh CreateItem call until a name passes.
	/// </summary>
	public static string GetItemSingular_noEnchants ()
	{
		RandomTreasureScreen.Random_Item random_item = RandomTreasureScreen.CreateItem ();
		string item_name = string.Empty;
		if (random_item.used_npc_name)
		{
			// The four arrays are equally likely, and a word is then picked within the chosen one,
			// as ChooseFromCats does for several arrays.
			item_name =  ChooseFromCats( 
					RandomTreasureScreen.Random_Item.potion_array,
					RandomTreasureScreen.Random_Item.weapon_array,
					RandomTreasureScreen.Random_Item.trinkets_array,
					RandomTreasureScreen.Random_Item.hat_array
			);
		}
		else
		{
			item_name = random_item.item_name;
		}
		// Only the final letter is checked, so a singular name that ends in "s" is also rejected
		// and redrawn.
		if (item_name.EndsWith ("s")) //check if plural
			item_name = GetItemSingular_noEnchants ();
		return item_name;
	}

	// NOUNS -----------------------------------

	// Questions
	public static string Q1 ()
	{
		// Q1 to Q26 return fragments without quotation marks, unlike the quote methods from Q27
		// on. Several of them pass one-element arrays so that a generated value competes with the
		// fixed word lists.
		return ChooseFromCats (lifeform_p, inanimate_p, virtues);
	}
	public static string Q2 ()
	{
		return Categories.GetLifePeriod ();
	}
	public static string Q3 ()
	{
		return Categories.GetConsumable_p ();
	}
	public static string Q4 ()
	{
		return Categories.ChooseFromCats (wares_p, inanimate_p, lifeform_p, consumable_p);
	}
	public static string Q5 ()
	{
		return GetItemSingular_noEnchants ();
	}
	public static string Q6 ()
	{
		// Wrapping the generated item in a one-element array lets it sit beside the word lists as
		// a fifth category, so it is returned about one time in five. The item is generated on
		// every call, even when another array wins.
		string[] c = { GetItemSingular_noEnchants () }; 
		return Categories.ChooseFromCats (wares_p, inanimate_p, lifeform_p, consumable_p, c);
	}
	public static string Q7 ()
	{
		// The random name competes with the plural life forms at even odds.
		string[] c = { NameGeneratorScreen.GetRandomName () };
		return Categories.ChooseFromCats (lifeform_p, c);
	}
	public static string Q8 ()
	{
		// Joins a potion word and a potion enchantment word with a space; each single-array call
		// behaves like GIR.
		string a = Categories.ChooseFromCats (RandomTreasureScreen.Random_Item.potion_array);
		string b = Categories.ChooseFromCats (RandomTreasureScreen.Random_Item.potion_enchantments);
		return a + " " + b;
	}
	public static string Q9 ()
	{
		return Categories.ChooseFromCats (lifeform_s, consumable_p);
	}
	public static string Q10 ()
	{
		// Random.value lies between 0 and 1, so this branch runs about 28 percent of the time and
		// returns a plural word from one of five lists.
		if (Random.value >= 0.72f) {
			return Categories.ChooseFromCats (consumable_p, virtues, wares_p, inanimate_p, lifeform_p);
		} else {
			// Otherwise a weapon or trinket name is drawn first and then set against the singular
			// life forms at even odds. "a " is prefixed whatever the first letter is.
			string[] c = {Categories.ChooseFromCats(RandomTreasureScreen.Random_Item.weapon_array, RandomTreasureScreen.Random_Item.trinkets_array) };
			return "a " + Categories.ChooseFromCats (lifeform_s, c);	
		}
	}
	public static string Q11 ()
	{
		return Categories.GetBodypart_s ();
	}
	public static string Q12 ()
	{
		string[] c = { GetItemSingular_noEnchants () };
		// Five categories, so the generated item comes back about a fifth of the time.
		return Categories.ChooseFromCats (consumable_p, c, bodypart_s, inanimate_p, lifeform_p);
	}
	public static string Q13 ()
	{
		string[] c = { GetItemSingular_noEnchants () };
		// Two categories: the item and a body part each win about half the time.
		return Categories.ChooseFromCats (c, bodypart_s);
	}
	public static string Q14 ()
	{
		return NameGeneratorScreen.GetRandomName ();
	}
	public static string Q15 ()
	{
		return Categories.GetHuman_s ();
	}
	public static string Q16 ()
	{
		string[] c = { GetItemSingular_noEnchants () };
		// Here the item is one of four categories, chosen about a quarter of the time.
		return Categories.ChooseFromCats (lifeform_s, profession_condition, c, human_s);
	}
	public static string Q17 ()
	{
		return Categories.ChooseFromCats (lifeform_p, inanimate_p, wares_p, virtues);
	}
	public static string Q18 ()
	{
		return Categories.ChooseFromCats (lifeform_p, inanimate_p, wares_p, consumable_p);
	}
	public static string Q19 ()
	{
		return Categories.ChooseFromCats (profession_condition, human_s);
	}
	public static string Q20 ()
	{
		return Categories.ChooseFromCats (lifeform_s, insult_noun);
	}
	public static string Q21 ()
	{
		// With one array, ChooseFromCats reduces to GIR on the singular life forms. Entries listed
		// twice there, such as "snow marmot", come up twice as often as the rest.
		return Categories.ChooseFromCats (lifeform_s);
	}
	public static string Q22 ()
	{
		return Categories.ChooseFromCats (lifeform_p, lifePeriods, inanimate_p, consumable_p);
	}
	public static string Q23 ()
	{
		return Categories.ChooseFromCats (lifeform_s, human_s, profession_condition);
	}
	// Special
	public static string Q24 ()
	{
		return Categories.ChooseFromCats (lifeform_p, inanimate_p);
	}
	public static string Q25 ()
	{
		return Categories.ChooseFromCats (insult_adj, compliment_adj);
	}
	public static string Q26 ()
	{
		// Returns the literal "harvest" about half the time, otherwise a singular item name.
		return (Random.value > 0.5f) ? "harvest" : GetItemSingular_noEnchants ();
	}

	//Quotes
	public static string Q27 ()
	{
		// The verb comes from a bracketed, pipe-separated option string handed to
		// RPGParser.ParseString rather than from an array.
		string verb = RPGParser.ParseString("[sell|trade|barter|eat]");
		string item = Categories.GIR (new string[] {"soul", "child", "love", "jacket", "boots", "best dishes", "socks"});
		// The article matches the list: "a" with a singular consumable and "some" with a plural
		// one, each about half the time.
		string goods = (Random.value > 0.5f) ? "a " + Categories.GetConsumable_s() : "some " + Categories.GetConsumable_p();
		// Each of Q27 to Q55 wraps its sentence in escaped double quotes, so the result already
		// carries its quotation marks.
		return "\"I would " + verb + " my " + item + " for " + goods + "\"";
	}
	public static string Q28 ()
	{
		string title = Categories.GIR (new string[] {"follower", "worshipper", "cleric", "convert"});
		string god = Categories.GIR (new string[] {"Wheezing Gloop", "lizardman law", "the Forlorn Hag", "Angry Snake God", "doing absolutely nothing"});
		return "\"I am a " + title + " of " + god +"\"";
	}
	public static string Q29 ()
	{
		string verb = Categories.GIR (new string[] {"like", "love", "enjoy the company of", "am afraid of", "am envious of", "am perplexed by"});
		string lifeform_P = Categories.GetLifeForm_p ();
		string why = Categories.GIR (new string[] {"judge", 
													 "lie", 
													 "procrastinate", 
													 "eat their young", 
													 "make a big fuss", 
													 "bathe", 
													 "scream a lot", 
													 "take nothing from nobody",
													 "share"
			});
		// The life form is plural, which agrees with "they" in the sentence.
		return "\"I " + verb + " " + lifeform_P + " because they don't " + why + "\"";
	}
	public static string Q30 ()
	{
		return "\"I am creating a new spell for summoning " + 
			Categories.ChooseFromCats( lifeform_p, inanimate_p, consumable_p ) +"\"";
	}
	public static string Q31 ()
	{
		// This local variable hides the static lifeform_s array for the rest of the method, so
		// later uses of lifeform_s mean this one word.
		string lifeform_s = Categories.GetLifeForm_s ();
		// The article is added once here and reused in both options that mention the creature. For
		// example, "elf" gives "eating an elf" and "keeping an elf as a pet".
		lifeform_s = Categories.DetectVowelAndAddA_AN (lifeform_s);
		string being = Categories.GIR (new string[] {"kicked out of", "banished from", "forbidden from"});
		string where = Categories.GIR (new string[] {"village", "town", "temple", "home", "guild"});
		// The array is rebuilt on every call because two of its entries embed the creature chosen
		// above.
		string what = Categories.GIR (new string[] {"stealing", "speaking too loudly", "cannibalism", "dancing", "being a bad speller", "feeding the poor",
													"being too nice", "reading too many books", "being a wizard", "being a necromancer", "blasphemey",
													"working too much", "knowing too much", "being an artist", "being too intelligent", "eating " + lifeform_s, "keeping " + lifeform_s + " as a pet"});
		return "\"I was " + being + " my " + where + " for " + what + "\"";
	}
	public static string Q32 ()
	{
		string lifeform_s = Categories.GetLifeForm_s ();
		// Capitalizes only the first letter: Substring(0, 1) is the first character and
		// Substring(1, Length - 1) is the rest, so "polar bear" becomes "Polar bear". The word
		// needs at least one character.
		lifeform_s = lifeform_s.Substring (0, 1).ToUpper() + lifeform_s.Substring (1, lifeform_s.Length - 1);
		string how = Categories.GIR(new string[] {"eat", "smoke", "barbeque", "ferment", "use in a sandwich", "dry", "get", "tenderize"});
		return "\"" + lifeform_s + " is the best meat you can " + how + "\"";
	}
	public static string Q33 ()
	{
		// The leading space is part of the item so that it joins "my" correctly. In the remaining
		// ten percent, a joke line that brings its own spacing replaces the item.
		string item = (Random.value < 0.9f) ? " " + RandomTreasureScreen.GetRandomItemAsString () : "-- Oh shucks, I forgot it.";
		return "\"I never leave home without my" + item + "\"";
	}
	public static string Q34 ()
	{
		string lifeform_s = Categories.GetLifeForm_s ();
		lifeform_s = Categories.DetectVowelAndAddA_AN (lifeform_s);
		string what = Categories.GIR (new string[] {"a feast", "a mess", "an omelet", "a dinner"});
		// Replaces the dish about one time in ten.
		if (Random.value > 0.9)
		    what = "... Well... I'm not sure";
		return "\"Eggs, flour, and " + lifeform_s + " and you have yourself " + what + "\"";
	}
	public static string Q35 ()
	{
		// Seventy percent of the time the lost thing is an item without enchantments; otherwise it
		// is a body part.
		string item = (Random.value < 0.7f) ? RandomTreasureScreen.GetRandomItemAsStringNoEnchant() : GIR(Categories.bodypart_s);
		string when = RPGParser.ParseString("[in a tavern brawl|in the sewer|at the ball|during the harvest]");
		return "\"I lost my " + item + " " + when + "\"";
	}
	public static string Q36 ()
	{
		return "\"I, for one, applaud our new " + Categories.GetLifeForm_s () + " overlords\"";
	}
	public static string Q37 ()
	{
		return "\"Did I ever tell you how I became a " + Categories.GetProfession_Condition() + "?\"";
	}
	public static string Q38 ()
	{
		return "\"I read somewhere that "+ Categories.GetLifeForm_p() +" like " + Categories.GetConsumable_p() +"\"";
	}
	public static string Q39 ()
	{
		string adjective = Categories.GIR (new string[] {"Weirdest", 
														"Best", 
														"Strangest", 
														"Most beautiful", 
														"Ugliest", 
														"Most Peculiar"});
		string verb = Categories.GIR (new string[] {"saw", 
													"witnessed", 
													"heard of"});
		string noun = Categories.GIR (new string[] {"dungeon", 
													"tavern", 
													"lake", 
													"temple", 
													"barrel", 
													"cave", 
													"field",
													"jar"});
		string stuff = Categories.ChooseFromCats (lifeform_p, consumable_p, inanimate_p);
		return "\"" + adjective + " thing I ever " + verb + " was a " + noun + " full of " + stuff + "\"";
	}
	public static string Q40 ()
	{
		// Half the time the stolen thing is a consumable, singular or plural at even odds;
		// otherwise it is the string from RandomTreasureScreen.GetRandomItemAsString.
		string stuff = (Random.value > 0.5f) ? Categories.ChooseFromCats(consumable_p, consumable_s) : RandomTreasureScreen.GetRandomItemAsString();
		return "\"A crook stole my " + stuff + "\""; 
	}
	public static string Q41 ()
	{
		string who = Categories.GIR (new string[] {"bandits",	
													"monks",	
													"pilgrims",	
													"lizardmen",	
													"children"});
		string where = Categories.GIR (new string[] {"on the road",	
													 "in town",	
													 "on the mountain",	
													 "in the forest",	
													 "in the sewers"});
		string why = Categories.GIR (new string[] {"wearing",	
													 "stealing",	
												     "seen with",
													 "selling"});
		// The empty entry leaves the color out, so one draw in eight names the clothes alone.
		string colors = Categories.GIR (new string[] {	"red", 
														"green", 
														"purple", 
														"invisible", 
														"pink", 
														"yellow", 
														"orange",
														string.Empty});
		string clothes = Categories.GIR (new string[] { "capes", 
															"sandals", 
														    "tunics",
															"girdles",
															"dresses"});
		return "\"The " + who + " " + where + " have been " + why + " " + colors + " " + clothes + "\"";
	}
	public static string Q42 ()
	{
		string d_object = Categories.GIR (new string[] {"war", 
														"my chili recipe", 
														"my brew", 
														"happiness", 
														"loneliness",
														"peace", 
														"being a total farce", 
														"being your own boss"});
		string d_word;
		// The article is added before the coin flip below, so the creature or body part is already
		// prefixed if it wins.
		string d_thing = Categories.ChooseFromCats (lifeform_s, bodypart_s);
		d_thing = Categories.DetectVowelAndAddA_AN (d_thing);
		// About half the time a bare virtue is used; otherwise it is the article-prefixed thing
		// drawn above.
		d_word = (Random.value > 0.5f) ? Categories.GIR (virtues) : d_thing;
		return "\"The secret ingredient to " + d_object +" is " + d_word +"\"";
	}
	public static string Q43 ()
	{
		string where = Categories.GIR (new string[] {"East",
													"North",
													"South",
													"West",
													"sky", 
													"ocean", 
													"tavern", 
													"sewer", 
													"mountains", 
													"pantry",
													"past"});
		// A single-array call, equivalent to GIR on the plural life forms.
		string what = Categories.ChooseFromCats (lifeform_p);
		return "\"I shall come from the " + where + " like a plague of " + what + "\"";
	}
	public static string Q44 ()
	{
		string what = Categories.ChooseFromCats( lifeform_p, inanimate_p, consumable_p , virtues, wares_p);
		return "\"I had a vision of " + what + " in my sleep\"";
	}
	public static string Q45 ()
	{
		string teacher = Categories.GIR (new string[] {"History", 
														"My grandpa", 
														"My mommy", 
														"Experience", 
														"Reading", 
														"Being a wizard", 
														"A life of poverty", 
														"Prison", 
														"My love of fishing", 
														"My love of eating",
														"A year at sea",
														"My near death experience"});
		string lesson = Categories.GIR (new string[] {"love", "fear", "never trust", "trust in"});
		string name = NameGeneratorScreen.GetRandomName ();
		// The name is generated on every call but used only when Random.value is 0.1 or less,
		// about one time in ten. Otherwise one of the fixed teachers is the subject.
		string subject = (Random.value > 0.1f) ? teacher : name;
		string what = Categories.ChooseFromCats (lifeform_p, inanimate_p, consumable_p, wares_p);
		return "\"" + subject + " has taught me to " + lesson + " " + what +  "\"";
	}
	public static string Q46 ()
	{
		string adj = Categories.GIR (new string[] {"ravenous", 
													"mad", 
													"gentle", 
													"insane", 
													"blood-crazed",
													"hungry", 
													"meat eating", 
													"hedonistic"});
		string what = Categories.GIR (new string[] {"pack", 
													"herd", 
													"flock", 
													"school", 
													"swarm"});
		string who = Categories.ChooseFromCats (lifeform_p);
		// About one time in twenty the creature is swapped for a plural consumable.
		if (Random.value >= 0.95f)
			who = Categories.ChooseFromCats (consumable_p);
		return "\"He set upon them like a " + what + " of " + adj + " " + who + "\"";
	}
	public static string Q47 ()
	{
		string lifeform_s = Categories.GetLifeForm_s ();
		return "\"I will never trust a " + lifeform_s + " again\"";
	}
	public static string Q48 ()
	{
		// The local shares the field's name, so the field is reached through
		// Categories.lifeform_p. The bare consumable_p still means the static array.
		string lifeform_p = Categories.ChooseFromCats(Categories.lifeform_p, consumable_p);
		return "\"I just ate an entire platter full of " + lifeform_p + "\"";
	}
	public static string Q49 ()
	{
		string where = Categories.ChooseFromCats(lifeform_p, consumable_p, wares_p);
		return "\"Follow the trail of " + where + ". There you will find the answers you seek\"";
	}
	public static string Q50 ()
	{
		string what = Categories.ChooseFromCats(lifeform_p, consumable_p, wares_p);
		return "\"I am a hunter. If you need " + what + " let me know\"";
	}
	public static string Q51 ()
	{
		// g and h are drawn independently, so both can be the same word. Each is a singular life
		// form, a singular consumable or a profession, with one chance in three for each category.
		string g = Categories.ChooseFromCats(lifeform_s, consumable_s, profession_condition);
		string h = Categories.ChooseFromCats(lifeform_s, consumable_s, profession_condition);
		g = Categories.DetectVowelAndAddA_AN (g);
		h = Categories.DetectVowelAndAddA_AN (h);
		return "\"What do you get when you mix " + g + " and " + h + "?\"";
	}
	public static string Q52 ()
	{
		string what = Categories.ChooseFromCats(profession_condition);
		// The last option embeds a plural life form that is drawn on every call, even when another
		// reason is picked.
		string why = Categories.GIR(new string[] {"saw the error in my ways", 
													"just gave up on life", 
													"turned to a life of crime", 
													"got addicted to geebers",
													"became a begger",
													"had a stinking kid",
													"sold my soul",
													"became too powerful",
													"realized how stupid it is",
													"suffered a humiliating defeat",
													"was attacked by " + Categories.GetLifeForm_p()
													});
		return "\"I used to be a " + what + " but then I " + why + "\"";
	}
	public static string Q53 ()
	{
		string what = Categories.ChooseFromCats(profession_condition);
		return "\"My son is a " + what + ". Where did I go wrong?\"";
	}
	public static string Q54 ()
	{
		string g = Categories.GetConsumable_s ();
		// All six options are built before GIR picks one, so the four Get calls inside run every
		// time.
		string h = Categories.GIR(new string[] {
			Categories.GetProfession_Condition(),
			Categories.GetLifeForm_p(),
			Categories.GetLifeForm_s(),
			"blues",
			"rain",
			"disgruntled " + Categories.GetLifeForm_s()
			});
		g = Categories.DetectVowelAndAddA_AN (g);
		// The article is added first so that the capital lands on it: "onion" becomes "an onion"
		// and then "An onion".
		g = g.Substring(0, 1).ToUpper() + g.Substring(1, g.Length-1);
		return "\"" + g + " a day keeps the " + h + " away\"";
	}
	public static string Q55 ()
	{
		string g = Categories.GIR(new string[] {"always", "never", "sometimes", "have been known to"});
		string h = Categories.GIR(new string[] {"a fight", "a feast", "my dreams", "a challenge"});
		return "\"I " + g +" back down from " + h + "\"";
	}
	public static string GetQuote ()
	{
		// Unlike Q27 to Q55, the fixed quotes carry no surrounding quotation marks.
		return Categories.GIR (quotes);
	}

	// CATEGORIES -----------------------------
	
	// Life forms are singular
	public static string[] lifeform_s = { "alligator", "bunny", "elephant", "fiend", "snorthog",
		"joomp berd", "king cobra", "llama", "moose", "panda", "vulture", "ogre", "fox", "horse",
		"lobster", "crab", "marmot", "hamster", "polar bear", "grizzly bear",
		"dog","cat","wolf","porpoise","spider","fly","walrus","penguin","serpent","boar","toad","lizard",
		"dragon", "elf", "dwarf", "gnome", "camel", "ghoul", "troll", "lizardman", "lungfish",
		"griffon", "hagfish", "pixie", "mummy", "slime", "ooze", "parrot", "pidgeon", "unicorn",
		"yeti", "cow", "goat", "snow marmot", "chimpango", "yak", "bison", "death slug", "vampire",
		"vampire bat", "vampire pig", "skeleton horse", "gerbil", "sea sponge", "sea snake", "octopus",
		"chipmunk", "goblin", "gremlin", "flarg beast", "flarbie", "shark", "trout", "chicken", "wild turkey",
		"ghost", "merman", "flesh eating snail", "hedgehog", "saber-tooth crab", "slaughter goose", "bumble bee",
		"sloth", "rattle snake", "snow marmot", "beaver", "earthworm", "sea turtle", "salmon", "skeleton"
	};

	// Life forms are plural
	public static string[] lifeform_p = { "the chimpangos", "spiders","wasps","ogres","orcs",
		"skeletons","zombies","horses","geese","wolves","narwhals","bats","toads","serpents",
		"boars","pigs","sheep","elves","gnomes","humans","dwarves","pixies","fairies","dragons",
		"lizardmen","toads","fish","undead","baboons","giant ants","zebras","newts","vultures","sharks",
		"squids","fish people","ghosts","rats", "mermaids", "hedgehogs", "beavers", "giant stinkbugs",
		"demons", "jellyfish", "salmon"
	};

	/// <summary>
	/// Insulting adjectives, read through GetInsult_adj and set against the compliments in Q25.
	/// </summary>
	public static string[] insult_adj =  {
		"vulgar",
		"nasty",
		"fetid",
		"fat",
		"ugly",
		"uneducated",
		"hateful",
		"undead loving",
		"pasty",
		"insipid",
		"spoiled",
		"wicked",
		"useless",
		"antiquated",
		"boring",
		"crass",
		"downtrodden",
		"fickle",
		"garish",
		"hotheaded",
		"ignorant",
		"loopy",
		"meatheaded",
		"nobody",
		"preposterous",
		"rude",
		"slimy",
		"two-faced",
		"headless",
		"dull",
		"flat"
	};

	/// <summary>
	/// "angelic" appears twice, so it is drawn twice as often as any other compliment.
	/// </summary>
	public static string[] compliment_adj = {
		"beautiful",
		"lovely",
		"perfect",
		"glorious",
		"good",
		"delicious",
		"fine",
		"fantastic",
		"superb",
		"tip-top",
		"brilliant",
		"colorful",
		"angelic",
		"blessed",
		"caring",
		"dainty",
		"angelic",
		"educated",
		"marvelous"
	};

	/// <summary>
	/// "fruitcake" appears twice, which doubles its odds.
	/// </summary>
	public static string[] insult_noun = {
		"idiot",
		"toad",
		"moron",
		"failure",
		"troll-brain",
		"addlebrain",
		"bore",
		"fruitcake",
		"dud",
		"frog",
		"imbecile",
		"chicken",
		"fruitcake",
		"gloop"
	};

	/// <summary>
	/// With no access modifier this list is private, so unlike the others it is reachable only
	/// inside this class, through GetInanimate_p and the Q methods.
	/// </summary>
	static string[] inanimate_p = {"trees", "wagons", "swords", "beds","books","maps","boots","ships","barrels",
		"ropes","portraits","slippers","hats","capes","armors","weapons","baked goods","rare, imported stamps",
		"coins","kettles","chairs","parchment","wicker chairs","wooden clogs","antlers","bags","cages","hammers",
		"knives","suspenders","lanterns","wooden duck statues","oil paintings","wooden spools"
	};

	/// <summary>
	/// Singular professions and conditions. They are used after "a" in Q37, Q52 and Q53 and mixed
	/// with life forms and people elsewhere.
	/// </summary>
	public static string[] profession_condition = {
		"tailor", 
		"blacksmith", 
		"herbalist", 
		"kleptomaniac", 
		"town guard", 
		"town drunk", 
		"scribe", 
		"fletcher",
		"rat catcher",
		"knight",
		"horse groomer",
		"farmer",
		"wizard",
		"druid",
		"cleric",
		"mason",
		"potter",
		"cooper",
		"freak",
		"seamstress",
		"midwife",
		"cook", 
		"baker", 
		"pyromaniac", 
		"bard", 
		"minstrel", 
		"cobbler", 
		"bureaucrat", 
		"toy maker",
		"puppeteer",
		"horse whisperer",
		"painter",
		"witch doctor",
		"ship builder",
		"carpenter",
		"dancer",
		"fool",
		"horse master",
		"professional idiot",
		"sewer smith"
	};

	/// <summary>
	/// Gerunds, read through GetVerb_Gerund.
	/// </summary>
	public static string[] verb_gerund = {
		"running",
		"clapping",
		"drooling",
		"dancing",
		"fighting",
		"wrestling",
		"fishing",
		"smithing",
		"eating",
		"singing",
		"scratching",
		"itching",
		"sewing",
		"swimming",
		"frogging",
		"acting",
		"flexing"
	};

	/// <summary>
	/// "toys" appears twice, which doubles its odds among the wares.
	/// </summary>
	public static string[] wares_p = {"marbles", 
		"potions",
		"small shrubberies",
		"skulls",
		"spoons",
		"feathers",
		"quills",
		"spices",
		"magic beans",
		"beans",
		"seeds",
		"toys",
		"rare fruits",
		"wands",
		"hats",
		"boots",
		"robes",
		"shirts",
		"scarves",
		"rugs",
		"kettles",
		"cutlery",
		"knives",
		"baskets",
		"ingots",
		"exotic meats",
		"exotic spices",
		"toys",
		"antique chairs",
		"wicker chairs",
		"rare birds",
		"rare meats",
		"sugar gliders",
		"jars of pickles",
		"underpants"
	};

	/// <summary>
	/// Mixes virtues with vices; Q42 draws from it for the secret ingredient.
	/// </summary>
	public static string[] virtues = {"liberty",
		"freedom",
		"courage",
		"humility",
		"defiance",
		"laziness",
		"gluttony",
		"avarice",
		"wrath",
		"dilligence",
		"patience",
		"temperance",
		"determination",
		"luck",
		"bureaucracy",
		"sloth",
		"unshakable glee",
		"valor"
	};

	/// <summary>
	/// Singular body parts, so they read correctly after "my" and after an added article.
	/// </summary>
	public static string[] bodypart_s = { "ear", "arm", "head", "heart", "liver", "brain", "hair", "eyeball", "nose", "mustache", "foot", "hand", "lung", "finger", "toe", "spleen", "forehead"};

	/// <summary>
	/// Plural or mass-noun foods; "pumpkins" appears twice, which doubles its odds.
	/// </summary>
	public static string[] consumable_p = { "candies", "muffins", "bread", "berries", "mushrooms", "waffles", "cakes",
		"lemons", "lemon squares", "melons", "puddings", "meat pies", "chocolates", "cupcakes", "cheese",
		"vegetables", "cucumbers", "pumpkins", "onions", "custards", "sausages", "hotcakes", "eggs", "potatos",
		"griddle cakes", "kettle corn", "porridge", "noodles", "grapes", "ales", "bacon",
		"fish", "marmalade", "heads of lettuce", "butter beans", "pumpkins", "candied yams",
		"geebers", "candied locusts", "dragon eggs", "spider eyes", "swim bladders"
	};

	/// <summary>
	/// Singular foods, used where an article is added, as in Q27, Q51 and Q54.
	/// </summary>
	public static string[] consumable_s = {
		"sugar square", "muffin", "bread roll", "raspberry", "mushroom", "waffle", "cake", "lemon",
		"lemon square", "watermelon", "pudding", "meat pie", "chocolate bar", "cupcake", "cheese struddle",
		"onion", "cucumber", "pumpkin", "custard", "sausage", "hotcake", "dragon egg", "potato",
		"griddle cake", "corn on a stick", "bowl of porridge", "bowl of noodles", "grape", "ale", "porkchop",
		"fishstick", "cabbage", "mermaid fillet",  "seared catfish", "cactus muffins"
	};

	/// <summary>
	/// Singular people and relatives, competing with professions in Q16, Q19 and Q23.
	/// </summary>
	public static string[] human_s = {
		"father",
		"woman",
		"friend",
		"brother",
		"sister",
		"mother",
		"man",
		"granny",
		"grandpa",
		"cousin",
		"son",
		"daughter",
		"child"
	};

	/// <summary>
	/// Phrases ranging from adjectives to whole predicates, read through GetAttribute_second.
	/// </summary>
	public static string[] attribute_second = {
		"fully armored",
		"stylishly dressed",
		"on the way to the store",
		"common looking",
		"has a scarred face",
		"has bad hygiene",
		"smells like apples",
		"smells like pigs",
		"is up to something",
		"looking to get in a fight",
		"blinks a lot",
		"good at math",
		"a good speller",
		"a know-it-all",
		"loves to barter",
		"loves to argue",
		"fond of jokes",
		"fond of riddles",
		"not very bright",
		"incredibly rude",
		"overly polite",
		"wets the bed",
		"eats lint",
		"stares at the sun",
		"has a permanent hangover",
		"is an evil genius",
		"a known horse thief",
		"a known goat thief",
		"needs to go to the bathroom",
		"owns dozens of cats",
		"skilled with rope use",
		"a known necromancer",
		"often heard muttering",
		"mysterious",
		"carrying a sword",
		"wearing fine silks",
		"holding a mug",
		"smokes a pipe",
		"is reading a book",
		"is working",
		"an expert on lizardman law",
		"an expert on local flora",
		"an expert on local lore",
		"plays the lute",
		"plays the flute",
		"plays the harp",
		"can pick locks",
		"addicted to gambling",
		"addicted to geebers",
		"carrying a basket of spices",
		"looks familiar",
		"wearing a wig",
		"has no teeth",
		"eating a sandwich",
		"eating a bowl of soup",
		"seems suspicious",
		"squints to read",
		"is in a good mood",
		"a historian",
		"wearing a gaudy amulet",
		"carrying a holy talisman",
		"a known charlatan",
		"is a begger",
		"a noble",
		"is a blacksmith",
		"is a silversmith",
		"is a farmer",
		"is a farmhand",
		"owns the stables",
		"owns a tavern",
		"walking with a horse",
		"is wearing only one boot",
		"looks famished",
		"carries a whip",
		"will agree to anything",
		"always lies",
		"walks with a limp",
		"not very intelligent",
		"uses a cane",
		"wears a monocle",
		"looks like an adventurer",
		"has a longbow",
		"has tribal tattoos",
		"has a tattoo",
		"is fond of town gossip",
		"is blind",
		"riding on a horse",
		"is herding some goats",
		"afraid of ghosts",
		"suffers from arachnophobia",
		"suffers from many ailments",
		"does not believe in numbers",
		"looks kind of like a gnome",
		"obsessed with drinking tea",
		"obsessed with biscuits",
		"has a staring problem",
		"has no moral conscience",
		"can build a decent wagon",
		"is a ship builder",
		"is a chef",
		"is a tattoo artist",
		"is a stone mason",
		"carrying a bucket of slop",
		"an inventor",
		"is a snake charmer",
		"is herding a sheep",
		"is carrying a spellbook",
		"possibly a vampire",
		"is a lumberjack",
		"is a reformed lumberjack",
		"is a poet",
		"a skald",
		"likes to draw",
		"likes to chat",
		"likes things the way they are",
		"hates everything",
		"hates civilization",
		"dislikes chatting",
		"dislikes elves",
		"unwilling to change",
		"has a secret",
		"smells of the sewers",
		"has raised many barns",
		"a superb knitter",
		"is fond of hats",
		"speaks a foreign language",
		"only speaks gnomish",
		"only speaks to nonhumans",
		"a master of innuendo",
		"is training to become a monk",
		"is an apprentice",
		"looking for the tavern",
		"looking for the inn",
		"an innkeeper",
		"is staying at the inn",
		"is staying at the stables",
		"is on a pilgrimage",
		"has not spoken to humans in years",
		"good at churning butter",
		"can identify mushrooms",
		"is looking for the library",
		"banned from the tavern",
		"works for the cooper",
		"knows too much",
		"is a stalker",
		"always gives bad advice",
		"is a fortune teller",
		"is a fire-eater",
		"can juggle",
		"likes to tell stories",
		"is a trapper",
		"is an alchemist",
		"possibly a villain",
		"is a foreigner",
		"sells illicit goods",
		"allergic to bees",
		"deadly with a dagger",
		"carrying a fishing pole",
		"is on a quest",
		"studies other cultures",
		"learned in many lores",
		"a veteran of battle",
		"dangerously clumsy",
		"enjoys spreading rumors",
		"a social pariah",
		"fond of games",
		"knows how to navigate",
		"knows how to track",
		"has seen things",
		"has been places",
		"a skilled healer",
		"screams a lot",
		"missing an eye",
		"carrying a lit torch",
		"obviously insane",
		"from an infernal bloodline",
		"wearing a cloak",
		"obsessed with the moon",
		"an astronomer",
		"a renowned pugilist",
		"a mystic",
		"an investigator",
		"a sports enthusiast",
		"a total waste of space",
		"born to dance",
		"born to fight",
	};

	/// <summary>
	/// Single adjectives, read through GetAttribute_first.
	/// </summary>
	public static string[] attribute_first = {
		"overweight", 
		"skinny", 
		"ugly", 
		"beautiful", 
		"mighty",
		"strong",
		"weak",
		"quick",
		"graceful",
		"muscular",
		"boney",
		"diseased",
		"hairy",
		"rotund",
		"tall",
		"short",
		"diminutive",
		"stout",
		"corpulent",
		"lean",
		"scrawny",
		"monstrous",
		"atrocious",
		"fair",
		"brawny",
		"beefy",
		"agile",
		"nimble",
		"athletic",
		"hirsute",
		"gangly",
		"built",
		"able-bodied",
		"elderly",
		"insane",
		"brilliant",
		"wise",
		"stupid",
		"clever",
		"lustful",
		"quiet",
		"patient",
		"impatient",
		"confused",
		"neurotic",
		"crazy", 
		"fetid", 
		"noisome", 
		"odorous", 
		"calculating", 
		"shrewd",
		"clumsy",
		"gawky",
		"well read",
		"melancholic",
		"brainy",
		"lewd",
		"diligent",
		"eager",
		"befuddled",
		"distracted",
		"argumentative",
		"quarrelsome",
		"perfumed",
		"unreadable",
		"unlettered",
		"rattlebrained",
		"stubborn",
		"fidgety",
		"cultured",
		"illustrious"
	};

	/// <summary>
	/// "childhood" is listed twice among seven entries, so GetLifePeriod and Q2 return it about 2
	/// times in 7.
	/// </summary>
	public static string[] lifePeriods = {
		"death",
		"life",
		"child-bearing years",
		"childhood",
		"old age",
		"childhood",
		"youth"
	};

	/// <summary>
	/// Fixed lines that GetQuote returns unchanged, each with equal odds.
	/// </summary>
	public static string[] quotes =  {
		"Ain't never caught a fish. Not a one!",
		"I wish I was an adventurer",
		"Ogres don't scare me",
		"This town is cursed with stupidity",
		"I always wear my armor. Just in case",
		"You don't look so impressive",
		"Buy me a drink and I'll tell you a secret",
		"I heard the mayor wears a wig",
		"My witch doctor said to eat more fish, but I don't like fish",
		"Excuse me",
		"My grandma made me this sweater",
		"I live in town, but I want to live in the forest",
		"I hate minstrels",
		"I am a poet at heart, but a lumberjack by trade",
		"Ever notice that elves have this peculiar smell?",
		"Gnomes are so cute, but they don't like it when you say it",
		"If you are so smart why are you talking to me?",
		"I soiled my armor. It's at the cleaners",
		"Good day",
		"I do not have time to talk to you",
		"I hate the cold",
		"Have you heard of this lungfish god?",
		"I will give you some advice. Never trade a cow for beans",
		"I am teaching myself necromancy. Is that bad?",
		"Dragons aren't real",
		"Orcs aren't so bad...",
		"Want to buy some geebers?",
		"I have always been a bit of a rogue",
		"Is it too much to ask for a decent cabbage stew in this God forsaken town?",
		"I am a farmer. That is all ya need to know",
		"My farm grows beets. But when I play my bongos, I am beats",
		"I am a bee keeper. You can trust me",
		"Guess how much I care. Go on. Guess...",
		"I am no assassin, but I would kill for some good muffins",
		"Wolf tamers have all the fun",
		"The potato is the only animal that does not migrate",
		"Did you smell that whale on the road?",
		"I have a right to own a crossbow",
		"There ain't nothing to do in this stinking town",
		"Why are wizards always blowing things up?",
		"If I was a wizard, I would use my power for good",
		"If I was a wizard, I would eat a sandwich",
		"I drink potions without reading the label",
		"I can't believe it's not butter",
		"Angry Snake God will devour us all",
		"Can you spare some coin?",
		"My family is poor and starving. Please help",
		"Horses are superior to people",
		"Please step away from me",
		"I have bad feeling about everything",
		"Oh, wow, go on. Run your stupid mouth",
		"I do say you look and sound an imbecile",
		"Do I have the deal for you!",
		"As if this day wasn't bad enough",
		"I picked a hell of a day to quit the sauce",
		"I am rich, so please get away from me",
		"If you give me a gold coin I'll return it ten fold next week",
		"The only real evil in this world is broccoli",
		"A kraken ate my mother and my father. That is why I support krakens",
		"A bird in the hand is worth two stone in the bushels I sometimes say",
		"I want the gold",
		"Would you like to see my wares?",
		"What have I got in my pocket?",
		"I sell critter bags if you're interested",
		"I own a treasure map",
		"I use bacon as a bookmark",
		"Where is my spell book?",
		"I defeated the darkness",
		"Boo?",
		"I am afraid. All the time. And I don't know why",
		"I always wear two pairs of pants",
		"Bravery is worth more in battle than armor",
		"I am a hunter and a gatherer",
		"Things used to be better way back when",
		"Today is my birthday",
		"The town healer will tell you, I've died ten times",
		"I lost my invisible ring again",
		"I am apprenticing to become a guild member",
		"Have you heard of the thieves guild?",
		"You interested in earning some coin?",
		"The blind can see what the eyeballed cannot",
		"I used to fight in the pits",
		"I lived in the sewers for a stint",
		"No one ever talks to me",
		"Why do I even go on?",
		"If I were the king I would eat my subjects",
		"I always get this bad feeling",
		"When I was at sea I ate my boots",
		"The moon seems smaller. Is it going away?",
		"I saw a half-man half-bear half-pig",
		"I once threw a snowball at a dragon",
		"Goblins are not that bad once you get to know them",
		"Trolls may look scary, and they are",
		"Goblin pie",
		"I heard there are these one-eyed dog monsters on an island to the south",
		"I could never form the words to express my soul",
		"I know who I am enough to know who you are",
		"I smell burning feathers",
		"Animals got all the good stuff, like poison fangs",
		"I know how to make poison",
		"No arrow flies indefinitely",
		"My appetite is indefatigable",
		"To fight is follow. So is defeat",
		"You're all DOOMED!",
		"I am having a get together later and you are invited",
		"I can't prove it, but I am being followed",
		"Where can I dispose of some coin?",
		"You there, give me all your gold or else!",
		"I am going to cast a stinky cloud if you do not step away at once",
		"I keep hearing these strange whispers",
		"I wear garlic to ward of the in-laws"
	};
}
