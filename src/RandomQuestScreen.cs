/*
 * Shows one randomly chosen adventure hook from a fixed list of strings in a UI Text, and plays a
 * sound clip each time a hook is chosen. Awake caches a BoomBox found in the scene and then
 * generates the first quest straight away; after that, each call to GenerateQuest shows another
 * one. GenerateQuest draws an index and draws again once if that index was picked recently. It
 * then records the index in a short history, writes the matching string to the Text, empties the
 * history once it grows past its limit, and finally passes the clip to the cached BoomBox. The
 * history list and the cached BoomBox are the only state carried from one call to the next, and
 * both are set up before the first quest is generated.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour this runs as a component on a GameObject. Unity fills the public fields from
/// the Inspector before Awake runs, so quest_text and sfx_beer_mug must already be assigned when
/// Awake calls GenerateQuest. The private fields are not serialized, so each instance starts with
/// an empty history and no BoomBox until Awake looks one up.
/// </summary>
public class RandomQuestScreen : MonoBehaviour {
    /// <summary>
    /// The clip passed to the BoomBox's PlaySFX on every GenerateQuest call, including the first
    /// call made from Awake. The BoomBox receives whatever is assigned here, so leaving it
    /// unassigned simply passes null to PlaySFX.
    /// </summary>
    public AudioClip sfx_beer_mug;
    /// <summary>
    /// Private and not serialized, so it cannot be set in the Inspector. Awake fills it with a
    /// scene lookup and nothing else writes it afterwards. If the lookup finds nothing, it stays
    /// null and the PlaySFX call at the end of GenerateQuest throws.
    /// </summary>
    private BoomBox box;
    /// <summary>
    /// The UI Text whose content is replaced with the chosen quest string on each call. It is
    /// dereferenced before the sound plays, so an unassigned reference stops GenerateQuest before
    /// the history check at the end and before the sound.
    /// </summary>
    public Text quest_text;
    /// <summary>
    /// Holds recently drawn quest indexes as boxed ints, not the strings themselves. GenerateQuest
    /// appends one entry per call and empties the list once it holds more than 15 entries. Between
    /// calls it therefore holds 0 to 15 entries. The same index can appear more than once, because
    /// a redraw that lands on a recent index is still appended, so Count measures calls since the
    /// last reset rather than distinct quests.
    /// </summary>
    System.Collections.ArrayList recentPicks = new System.Collections.ArrayList();
    /// <summary>
    /// The pool of quest texts. GenerateQuest picks one by a random index in the range 0 to Length
    /// minus 1, so adding or removing entries changes the range automatically with no other edits.
    /// The history stores positions in this array, and it lives only in memory for one instance, so
    /// reordering entries has no effect beyond which string each index maps to. For example, index
    /// 0 is the centaur tavern entry. An empty array would make the draw return 0 and the indexing
    /// throw.
    /// </summary>
    string[] quests = {
        "A tavern on the road north is staffed by a centaur named Fergus Bucky.",
        "A teepee on the side of the road attacked a merchant on his way into town.",
        "A deadly slime locates itself in the middle of the road.",
        "A monk is seen on the road. He wears stunning red garments. He says he is on his way to slay an evil snake man.",
        "A pool of purple goop is found. What it is... Not clear... What it is useful for... Not clear.",
        "A band of gnolls attacks with spears in the night. Their leader wears a strange mask.",
        "Abandoned caravan, bodies covered in flies, everything looted--Except, after searching, a leather bag is hidden under a cart with a valuable ruby inside.",
        "Polite bandits, who really are only doing the robbery out of need to feed a starving family, approach on the road.",
        "An elf in a white cloak and tunic with a silver sword runs out of the brush. He says his name is Marvin Goosegaw, the greatest swordsman to ever live. He is in search of adventure and offers to follow the party. But upon the first sign of trouble he runs screaming.",
        "The image of a skull is burned into the side of a tree. Later, the same image appears on other trees. Somebody must know what it means.",
        "An old house is spotted off the side of the road in the woods. Moss covers the porch and walls. Leaves are piled in heaps against the door. Inside is a fungus creature.",
        "A disgruntled horse with only the lower half of a man strapped into the saddle runs wildly down the road. The horse is chocolate brown with white ears.",
        "A scream is heard in the distance. A woman is about to be eaten by a giant, white wolf.",
        "A farm is passed, but the cows are statues. So is the farmer and his dog. Something is heard from inside the farmhouse.",
        "A powerful storm overtakes the adventurers. They must take shelter in a cave, but something is already living inside.",
        "A crazy man dressed in plate armor and carrying a sword approaches and demands that his riddle be answered or else! \"Pockets it has, yet in four places, tied like meat hangs from hook, two are the ways it has for hiding in a man's barn.\" (The answer is salmon).",
        "A brothel lies on the outskirts of town staffed by halfling women. At night they turn into wereboar. One of them beckons the party to enter for a night of rip snorting fun.",
        "A racoon runs out into the road and says, \"Help, help, I'm not really a racoon!\"",
        "A travelling troupe of elves is met and they just want to have a jolly good time. Or are they robbers?",
        "A dead whale is found on the road outside town and it just smells the worst.",
        "A female villager suspects her husband of having an affair. She doesn't know who the other woman is but offers a large sum of money to the party pleading for them to hunt the woman down and murder her as a lesson to her husband.",
        "A man in town is having strange fits of sleepwalking--or at least, that must be what it is. Twice now he's awoken to find himself on the roof of his cabin.",
        "A farmer has been hearing strange laughing from the bottom of his well at night. He's too spooked to enter his fields and says it must be his late uncle Chester come back from the dead to haunt him for burying him in an empty pickle barrel.",
        "A village woman is desperate after her husband bought a strange book from a traveling saleman. Now he does nothing but pour over the pages for hours and hours--often without food and rest. He is obsessed. Funniest thing of all is when she's peered over his shoulder at the book's pages they have always been blank.",
        "The portrait of a man's grandfather has come to life. Its eyes and mouth move and day and night the garrulous painting never shuts up about the weather.",
        "A young boy has gone missing. His tracks lead to the mouth of a nearby ice cave. He is either lost inside or something in the cave has captured him.",
        "There is a rock that looks a lot like a gnome not far from town in the Great Pinewood.",
        "A child approaches the adventurers. \"Wow are you real adventurers? I want to grow up and be like you someday. Can I hold your sword?\" If allowed to do so the child swings the weapon and cuts his own ear off--making the party not very popular with the rest of the townsfolk.",
        "A wizard in town has given up his magic ways, but he alone can remove the curse that lies on the town's water supply. Because he put it there.",
        "An ogre wearing a clown outfit has entered town and begun performing his routine. Nobody quite finds him funny, but it is clear he is doing this in earnest.",
        "An orc warlord living at the river to the east is rumored to have offered to leave the countryside in peace if only someone could relieve him of his toothache.",
        "A bizzare merchant has set up a shop in the town cemetery. There is something funny about the goods he is selling...",
        "It is rumored that a disliked woman in town is actually a hag that eats children. Several children have gone missing.",
        "The halfling inn keeper has lost the key to room number 13 and the door is locked. Strange... She can't remember locking it.",
        "A butcher shop in town has begun serving troll meat which is produced in an alarming, never-ending rate. Something seems off.",
        "A woman is offering a reward to any man or woman that can remove the evil spirits from her linen closet.",
        "An unsanitary and unsightly cook in town keeps getting everyone sick. Something has to be done.",
        "It is rumored that the forest to the northwest contains a magic war hammer that once belonged to a vampire named Von Van Vandervon.",
        "The tavern keeper says he saw bright, neon-green glowing goblins crawling in and out of a sewer drain at night, but nobody believes him.",
        "The tavern keeper says he will have to close up shop unless he can raise 5000 gold coins to pay a demon back a debt.",
        "A man in town has been studying an ancient manuscript and on the night he claimed to have \"cracked the code\" he went missing",
        "A new cleric in town has been telling the common folk that unless they pay him handsomely he will summon the gods on the entire town.",
        "A bespectacled gnome that lives in the forest says he needs help collecting the salivary extract from a deadly salamander.",
        "A town woman's pet parrot keeps saying something about a treasure buried \"beneath old Henry\" but nobody knows what that means.",
        "A child in town consumed a bullfrog the night before and has since spoken nothing but truths no one wants to hear. His parents are desperate.",
        "A man in town is in love with a giant slug that does not appear to return any affection or awareness of his love. He implores all that will listen for help.",
        "A local wizard has taken to not wearing clothes and is walking around quite naked. He claims it is his birth right.",
        "A fisherman says he saw a dinosaur near the pond, but he couldn't be sure because he was so drunk.",
        "A local wine maker is preparing to sell his finest wine yet, but there is something unsettling about the demon imagery on the label.",
        "An elf entered town recently and the next day many reported having their undergarments stolen. No one knows where he went.",
        "A dwarf minstrel has been playing his bagpipes at the inn nightly and, quite frankly, people are ready for him to die.",
        "A bird messenger arrived in town seeking help for a band of dwarves trapped in a mine outside of town.",
        "The townsfolk have taken to wearing bright yellow boots. If you don't own a pair then just get out of town.",
        "Yesterday at dusk, many in town witnessed a strange glowing object drifting over the rooftops.",
        "A dwarf with crossbows for legs named Otto Strange needs help repairing his magic, walking chair, but his temper is too much to deal with.",
        "A goblin is spotted in the distance driving a bizarre, mechanical cart with legs. The cart moves incredibly slow, but the goblin is \"on the run\" from something.",
        "A fisherman from town has gone missing and his wife is offering a large bounty for help. Evidence suggests he eloped with a mermaid.",
        "A gnome has set up shop in town selling pickled meats, but nobody knows what the meats are from. People aren't willing to eat them. The gnome needs help marketing his merchandise.",
        "An empty house on the outskirts of town has been spotted with a yellow light in its upstairs window on full moon nights.",
        "A wizard staying at the inn has been in town researching the local brothel for a book on love. The brothel's workers have since all fallen in love with the wizard and refuse to do business with other patrons.",
        "A half-elf entered town and began a campaign of dancing to raise the town's spirits. At first this brought great joy, but after two weeks, the townsfolk have grown tired of his endless, upbeat dance moves and seek a peaceful resolution.",
        "A tavern keeper swears that a talking bear visits the tavern once a month to let off steam, but only on nights when no other patron is present.",
        "A man in town seeks assistance with his haunted boots.",
        "A well spoken gnoll enters town with carts full of fine, jarred honey. He is captured and his honey is taken from him, eaten, and declared the best in the land.",
        "An abandoned tower lies in the forests to the south. Rumor suggests that an ettin occupies it and has been at work on a memoir.",
        "A merchant has entered town and begun selling sandwiches made with demon meat. They're quite popular, but the town's cleric is worried.",
        "A local man claims to have fathered a child born from a female yeti. His wife has left him and he alone raises the furry child in poverty.",
        "An orphanage in town has taken in a mysterious, young girl with horns on her head. The other children tease her. This could be leading to terrible events.",
        "A competitive team of dwarf rafters have sent out a challenge to any that can beat them in rapid rafting in the White Storm River to the east.",
        "An elderly toy maker claims he is being stalked by a hideous, demonic puppet. His paranoia grows daily. Could it be true?",
        "A rogue dressed in black has been smuggling dangerous Geebers into town at night. The guards have been bribed. Somebody has to stop the rogue before it is too late.",
        "A baker in town claims to have learned the art of baking bread as sturdy and malleable as forged steel.",
        "A blacksmith in town named Tork requires the scales of a large reptile called a Thargsaurous to complete a suit of commissioned armor.",
        "A painter in town is working on his masterpiece. Those who have seen it have declared it the most horrifying image they've ever seen. Could the painting be a portal to some infernal realm?",
        "A jeweler in town with an emerald for an eyeball has been accused of selling false gold to an aristocrat. He pleads innocence. If only there were a way to test the gold for authenticity.",
        "Bobbins has a problem with his plumbing in that quite a few giant, venomous snakes have been crawling up the pipes as of late.",
        "A peculiar man in the tavern is heard giggling to himself. At first, others ignore him, but eventually he begins laughing so profusely that he falls from his chair and seems to be suffering. No one knows what to do.",
        "A half-elf selling ice cream cones is secretly a gnome pretending to be a half-elf so that he can research his novel on a half-elf that sells ice cream cones.",
        "A farmer's slapvine tree attacks animals and people alike if they walk too near. He enjoys caring for the tree, but others in town believe it unsafe.",
        "A cricket crawls from a nearby vent and cries, 'Help, o giant one, help me to rescue my wooden friend Nippochio, he has been swallowed by a land-whale.'",
        "All the town's children are being lured away by the Trite Trumpeter, a disgruntled musician who has sworn revenge on the townsfolk for their lukewarm reception of his magnum opus, 'The Banjax Rhapsody'.",
        "The Tooth Fairy has stopped waiting for people's teeth to fall out before taking them!",
        "A mysterious photographer is roaming the city offering free portraits. The problem is he captures not only his subject's image, but their souls.",
        "The gentle chimpangos of the neighboring forest are being poached for their corzwax. Stop the illegal hunting.",
        "A deranged alchemist is using the forbidden technique of Flesh Reformation to turn innocent folk into living topiaries.",
        "The local lumberjacks have ignored the ancient warnings and begun logging the humongous trees of the Forlorn Woodlands. In retribution, a giant aardvark has lumbered into town and is sucking up people like ants.",
        "A wizard confectioner creates a batch of colorful candy. All that try the colorful treat are transported somewhere \"beyond the rainbow\".",
        "A famished rogue at the Salty Biscuit Tavern ordered the house special. As the stale tavern food hit the bottom of his stomach, he found that the privy was out of service.",
        "A necromancer in town named Winston Thistles is offering reanimation services for lost loved ones. Now the town is over populated with skeletons that need honest work.",
        "In an effort to clean Cobblestone Street, a wizard has mistakenly turned the street into flowing lava, making travel arrangements a tender matter.",
        "The ferryman on the Icerberg Lake is offerring whale watching cruises and only fourteen people have died so it's perfectly safe.",
        "A druid from the Moss Wood Grove has entered town and is threatening to destroy the town with squirrels if they do not halt the construction of the palisade wall.",
        "A hermit calling himself Beans of Justice is levying war against the town's outpost. He attacks with swamp rabbits day and night and the guards' resources are almost exhausted.",
        "A wizard in town has accidently transformed himself into a large hardshelled crab. The kind the townsfolk are fond of eating. Time is of the essence.",
        "A knight of virtue has entered town and vowed to end homelessness. That's great and all, but now that some of the homeless have turned up dead maybe it isn't so great...",
        "A hulking half-orc animal tamer named Bwabba is in town selling tamed forest critters such as squirrels and otters.",
        "An alchemist is selling a love potion that he claims is the strongest ever brewed. Townsfolk are buying it up and falling in love with shrubberies, piles of laundry, landscape paintings, and other unusual things.",
        "A town meeting is being held to determine the fate of a captured giant centipede. Many claim the town elders have gone mad. Yet others say, \"Why shouldn't the centipede be allowed to plead its case?\"",
        "A wagon filled with cheese is abandoned in the middle of town. What is the right course of action?",
        "The town mayor is discovered to be an unintelligent lizardman, but nobody has the guts to say anything about it.",
        "Today is Lizardman Awareness Day and most of the townsfolk are unaware.",
        "In the Evergreen Swamp to the south, the lizardman king Sligsish has sent word to \"send more goats\". Will his summons be answered?",
        "Scholars maintain that beneath the town library lies the tomb of a mummy named Imonotded, but the entrance to the tomb is hidden with powerful magic.",
        "An archery contest is being held to determine the town's greatest swordsman.",
        "A pie eating contest is to be held and a large amount of blue berries must be harvested.",
        "Snorthog day is coming up in three days and nobody in the town has been able to procure the sought after snorthog.",
        "An abandoned house in town is discovered to be a giant beehive.",
        "A powerful sorcerer has exploded in the Salty Beard Tavern and nobody is willing to clean up the mess.",
        "A halfling enters town followed by a line of one hundred chickens. People are scared.",
        "A cult devoted to Angry Snake God That Will Devour Us All has begun recruiting members. They seem nice.",
        "Rumor states that a cabin by a remote lake is haunted by a sword wielding, undead maniac wearing a mask.",
        "A gnome with mechanical arms named Daggit Wagnabbit has been challenging others to arm wrestling matches. He is undefeated.",
        "A gravedigger has unearthed and opened a sarcophagus, releasing a curse on the town in the form of a plague of swarming rats.",
        "A ratman has stolen an expensive wedding cake the day before the wedding. Is it too late to save the cake? What was the ratman's motive?",
        "The new Lounge Lizard Tavern has been attracting lizardmen into town, an unintended result of the tavern's name. Now the tavern keeper needs help catering to the new clientele’s wants.",
        "Mass confusion ensues when a sorcerer's magic turns all the town's doors into portals leading to other doors in town.",
        "A mad scientist's pet mutant frogman has escaped, and now the beast has lodged itself in the town's well, its legs flailing frantically from the opening!",
        "The famous knight Sir Kettle is discovered to be nothing more than an animated suit of armor filled with corn kernels. What shall be his fate?",
        "The renowned tiger tamer Jules Diamond is showcasing his trained pets in the town center where it is revealed that his tigers are no more than goats with painted stripes. He has gouged large sums of money from the more gullible. What is to be done?",
        "The wizard Melvin Oats has discovered a way to turn gold into bread. To prove his power he has transmuted the king's golden crown into bread. The king is furious and demands payment, which so far has only been paid in the form of golden bread rolls.",
        "The town council has decided in favor of allowing the lizardman king Sligsish to become a part-time school teacher at the school house. Some council members dissented saying this was ill advisable, but after a vote it was irrefutably decided.",
        "Far to the north lies Dead Man Mountain, a fearsome place where the dead are rumored to walk. Could someone be trying to frighten away tourists while secretly searching the mountain for treasure?",
        "A druid has sneaked onto farmer Dodson’s fields during the night and granted all his goats the ability to speak. Now Dodson is in a moral dilemma. He had meant to eat the goats, but they are quickly becoming his only talking comrades.",
        "A man covered in bees has been pleading for help in removing a curse that was placed on him. When asked what the curse was, he says, \"I think it was forgetfulness.\"",
        "A woman named Wilma Blue has adorned a cursed bonnet. Now her head is invisible. Just the head. There may be advantages, but she is having trouble figuring out what they are.",
        "A thief named Esmeralda Pockets has stolen a local man's heart. Literally.",
        "A man by the name of Shaggy Pig lives in a dank cave to the west. Rumor states he is a disgraced prince of the ancient Craggle Land, the same land that is now leaderless and in turmoil!",
        "Old Pappy Rabbits let slip that he was an undead sorcerer maintaining his handsome looks through illusion and blood magic. Oh silly Pappy Rabbits. Always the kidder...",
        "A tiny band of fairly-like people with cotton candy hair have entered town to perform their musical number. Unfortunately, due to their lilliputian size, their talents have largely gone unnoticed.",
        "A woman in town named Naughty Marmalade has discovered the entrance to a forgotten tomb beneath her wash basin. She is greatly concerned that it may contain spiders. ",
        "A ship named Dark Waters has docked at the port and is soon after discovered to be vacant. It appears to have been so for years.",
        "A serpent infested lake to the east called Spine and Tooth is rumored to be floored with treasure. All who have tried to recover the treasure have joined it.",
        "The lord of the Elvissa estate is recruiting adventurers for a monster hunt in Slaughter Claw Cave, a cave known to contain blood-thirsty dragon crayfish.",
        "A dragon has flown over town in the night and dropped a... gift... The town's temple has been flattened. The citizens are demanding retribution.",
        "Ghost Haunt Beach is known for its thick mists and its undead inhabitants, but what is not widely known is that it is also the best place to gather magic sea barnacles.",
        "The town taxidermist, Ludwig Von Guido, has accepted an order for a stuffed unicorn from an anonymous buyer. Ludwig needs help procuring a carcass.",
        "A hammer wielding catman arrives in town and is asking questions about a ratman.",
        "The Pogwiz family seeks aid in destroying the Wizpogg family in a feud that began long ago over a debate on the correct way to refer to a herd of ducks.",
        "Like Hell incarnate, Johnny Gerber, halfling thief extraordinaire, has once again lifted the supply of warm, steaming pies from the town's windowsills. Is there no end to this menace?",
        "The fairy people of Toots Village, located in the town fountain, demand that the barrage of coins must end. Fairy homes have been crushed. Fairies have been squashed.",
        "A spider the size of a yak, and no less shaggy, has waltzed into town and is acting like she runs the place. The streets do feel a bit safer with her around, but still... This can't be allowed in decent society.",
        "The toad people of Frog Fern Wood have sent an emissary to educate the village of their blatant misnomer for his people's lands and kind. But after being introduced as \"Mr. Fancy Frog\", relations seem worse-not better.",
        "A race is to be held to once and for all end this ridiculous debate on whether or not a halfling can run faster downhill than a wheel of cheese.",
        "Petey Half-boot, the Halfling comic, is quite annoyed that Johnny Muskrat, a goblin comic, is stealing his material.",
        "Porkins, a local villager, is stuck in a tree stump. On a slightly related note, a tree ent is choking to death on a local villager.",
        "Rumors abound of Owlyakfoe, a legendary greathammer lost in the dark catacombs of the nearby dwarven fortress of Ting.",
        "Helmet Pushposh, one of the great Dwarven Hunters of his time, is hunting a unicorn. It's up to you to stop him, help him, or find it first.",
        "The village parish has begun distributing alligator potion to cure many common ailments. Unfortunately, alligator potion is highly addictive and the townsfolk are in the streets snorting and clawing at each other trying to find more.",
        "Boarman, the wrestling legend, has strolled into town looking for challengers to usurp his reign and take his Champion's Belt.",
        "Pitpat, a towering half-orc, can't stop crying. Won't somebody help him?",
        "The barkeep has a rat problem in his cellar and needs some brave adventurers to exterminate them. Turns out, it's one family of mice trying to scrape by on a small wage of one cheese square a month so that they can put their son, Sebastian, through mouse school.",
        "The jovial dragon, Smeepax, is hosting a game night for the mountain village of Prost. He announces that rare items from his hoard will be the rewards.",
        "You stumble upon a lustrous sapphire necklace imbuing the wearer with an allergy to the touch of anything blue.",
        "The dwarves of Stonebinge are sick and tired of Gallywick, who hasn't made a good batch of Bimblebottom Brew in hours.",
        "Villagers haven't been coming out of their houses after sleeping. A stray wizard has animated the beds in town and they're hungry...",
        "To prove her relevance, Jill Frost has transformed the local villagers into snowmen and women. Break the curse before they melt!",
        "Pheldagrumgrommiltoptiptoeflammus, The Great Wizard of Highflung, is terrorizing the locals. The only way to defeat him, the local chieftain explains, is to say his name backwards while in his presence.",
        "Togwog, the goblin, has lost his lucky pig's trotter. In desperation, he has wandered into the village on his search.",
        "The lizardman king Sligsish has sent an official scroll into town stating that humans have been declared \"safe for eating\". Will the townsfolk succumb to cannibalism?",
        "Wagtag, the goblin tap dancer, wants to take her career to the next step, tip, tap, tap, click, tap, step. Will the townspeople look past her looks and appreciate her as a gifted artist?",
        "The lizardman king Sligsish has decreed the act of owning a horse a crime. They are intelligent beasts and should not be held captive. All horses are to be promptly surrendered to the lizard kingdom's stable for processing.",
        "An envious wizard has put a curse on the town's long-haired folk, bringing their locks to life! Living hair, however, has now become a fashionable style. The wizard now plots a new revenge.",
        "A baby dressed as a knight has crawled alone into town. In bwoken engwish, the child has declared, \"I am bwaby knight. My awma is smewwy.\"",
        "A fisherman has caught a wormy, leather boot from Crystal Lake. Upon squishing his toes into the boot, the fisherman became overjoyed and began clapping his hands and laughing. He has now been at the bank of the lake doing this for five days.",
        "An elf maiden from the elven kingdom of Highwood Tower enters town with an urgent message in the form of song. Twenty minutes of song pass. Still going... Then a dwarf gone mad with impatience kicks the elf maiden. War is imminent.",
        "A gnome by the name of Kick Whizzle has invented a time machine. Showing off his new invention, he unintentionally unleashed the Kragnax, a legendary lizard thought to have vanished from the world hundreds of years ago in a poof of purple smoke.",
        "A rotund dwarf named Bongo claims to know the whereabouts of the Golden Gecko, an artifact of immense power, though no one can agree on what that power was.",
        "Banjo Floop, a mischievous gnome, has crashed her zeppelin into the town hall and unintentionally pulverized the town council. Now, for some reason, the mantle of governing has fallen to Banjo.",
        "The sought after daughter of Duke Butterman is discovered to be a half-elf actor of impeccable skill. Really, no one is even mad about this. But what happened to the real daughter?",
        "A demon named Betabax is in town offering to buy souls. He has some great deals: lamps, artisan rugs. The town cleric is upset, but none can argue that Betabax's deals aren't fair and clearly outlined in his contract. Will capitalism prevail?",
        "A small boy wishes upon a shooting star to be a real life dinosaur. His wish comes true and now the town is being destroyed by a homicidal tyrannosaur.",
        "The mirror witch, Lysonna, has been particularly hungry lately. Ten townsfolk have been pulled into their mirrors and eaten. The town's mirrors are ordered destroyed. Personal hygiene suffers. Everyone looks like crap.",
        "The town children are spreading rumors that a friendly clown lives in the sewers.",
        "The agrarian yak farmers to the north are contemplating moving toward a more industrialized society that threatens the entire campaign's fantasy setting. They must be stopped!",
        "A mysterious man has been midnighting as Beast Man, a masked character vowing to end street violence. He beats up everyone he sees on the street at night.",
        "A lizardman tax collector has been going door to door collecting a new tax placed on the poor. Little surprise that the tax is hitting the town's poor the hardest.",
        "The great war chief Urza Doon has sent word that his tribe will be arriving in town on \"big moon night\" and his men will need lodging, women, and a great celebration feast. No one ever agreed to any of this.",
        "A bad wind has swept away the Bouncy Castle Kingdom and now its citizens need help rebuilding.",
        "A druid has unleashed humongous, living tomatoes on the town. They are rolling over the unwary in the street, smashing doors, hopping through windows! The town is besieged!",
        "While repairing the town's catapult, the dwarf, Beavis McFlair, accidentally tripped and launched himself over the walls and into the Forlorn Woodlands to the south. If he is alive it is only a matter of time before the giant ants eat him.",
        "A manticore has developed a taste for human elbows and haunts the roads outside of town. A reward is offered for any that can stop the feeding.",
        "Mimi the miniature minotaur has been arrested for being a minotaur after trying to visit the town's dressmaker. She's not a monster! She's not!",
        "An alchemist claims to have created the world's fastest flesh golem. He is looking for agile challengers to prove his golem's speed.",
        "The Famed ranger of the North, Ethel Walnuts, seeks assistance in slaying a particularly ferocious spider-bear.",
        "The town baker is heard screaming from the stoop of his shop. A blue-haired beast has bashed its way into the bakery and is devouring all the cookies!",
        "A gnome named Fozwoz has invented a cold-air balloon and is looking for test subjects for its maiden voyage off the coastal cliffs.",
        "The famed stallion, Vanilla Hooves, has trotted into town without his rider, Bart Waffles. What happened to Bart? Can Vanilla Hooves lead the way?",
        "The walrus knight, Sir Peter Tusk, has ridden into town on his war walrus. He announces he needs assistance in the Winter Crack in defeating a dreaded ice drake.",
        "For the third night in a row, haunting voices have been heard calling from Moaning Death Skull Cave.",
        "Off the coast of the Iron Ridge Cliffs, a whale-duck has been sighted, a vengeful sea creature not yet fully understood by scholars.",
        "Beneath the icy waves of Clandestine Lake, it is said, lives a race of emerald mermaids, the most prized of all game fish.",
        "Wallace, a peg-legged gnome with a parrot named Timbers, kicks open the tavern door and says, \"I got a story fer ya. Ten shorks. Ten gnormes. An only Wallace be alive!\"",
        "In the night, a glowing cipher has appeared on the tavern door : \"WKH ZLCDUG RI WDUWOH JDPHV VDBV KHOOR\".",
        "The aging Wizards For Peace club is out of their favorite halfling leaf. Pipes grow cold. Without the leaf fire, many a wizard will turn to evil.",
        "A farmer has grown a potato in the likeness of Shuknew, the demon orc god of deceit and salesmen. Now many are worshiping the spud and the farmer is collecting quite the profit.",
        "An old man in town has stolen a gold coin from a leprechaun and hidden it. The impish leprechaun is now on a murderous rampage, demanding that his gold be returned!",
        "In an incident of identity confusion, thieves have stolen Ralphie Dude's ornate rug from his hearth. Ralphie needs help getting the rug back, cause it really ties the room together.",
        "A gnome named Leslie Cubits is selling magic glasses of her own design. She explains that The wearer sees everything in shades of its rhetorical value, and nothing more.",
        "After a botched teleport spell, Arthur Gold has fused himself with a house fly and is now buzzing around town and touching picnic food. He was a nice fellow, but somebody needs to put a stop to this.",
        "The Fire-Rock tribe to the far south is out of virgins for their weekly volcano sacrifice. A recruiter has entered town to find willing volcano virgins, but a language barrier complicates matters. Can't anyone help him communicate?",
        "A local priestess is commissioning new gargoyles for the temple gables. She wants \"real\" statues from around the kingdom and is handing out petrify scrolls to help obtain them.\"The more hideous the better\", she says.",
        "The mad wizard Okra Flummox has sent out a warning to adventurers that his tower is now surrounded by a deadly hedge maze. So keep out, okay?",
        "The town's portcullis is possessed by a nefarious poltergeist. It often rattles and shuts unexpectedly. Somehow the spirit must be cast out.",
        "A farmer's scarecrow has come to life and befriended the crows. Each night at midnight the scarecrow attacks and demands, \"I only want your braaaaaiiiinnn!\"",
        "The Salty Biscuit Tavern has a new cocktail that has really captured the town's imagination. It is made with real skunk juice.",
        "During the annual pumpkin growing contest, a farmer submits a mammoth sized pumpkin and is accused of illegal use of nature magic. Unfortunately, no one knows how to prove he cheated.",
        "Man eating flytraps are sprouting up all through town and growing at an unnatural rate. The townsfolk try and clear them out but they only return in greater numbers.",
        "Tired of the traditional choices, some young clerics in town have begun worshiping Wheezing Gloop, the ancient, primordial lungfish worshiped by the fish people living in Bog Bottom Lake. The followers need funding to build a temple to their new Lord.",
        "The lizard kingdom is in the process of hiring an ambassador for the town to help streamline the bureaucratic process. Applications are to be sent to the lizard kingdom in the form of meat.",
        "Whispers in town speak of a powerful hag in the Forlorn Woodlands that seeks to destroy all civilization with tendrils of thorny blight. Several sympathizers have disappeared into the forest to join the cause.",
        "Otto Strange, a dwarf inventor, has invented the roulette crossbow. A device that simultaneously fires six bolts at sixty degree increments from a spinning wheel. The weapon is increasingly popular amongst the town guards albeit there are claims that the weapon is ineffective in battle.",
        "The dwarf inventor Otto Strange is selling crossbow bolts of uncertain ricochet action. The town guards are buying them up like they're candy. The question must be asked: is the town really that much safer?",
        "Cedric, the town historian, has purchased a mysterious puzzle box from a traveling merchant. His studies have led him to believe he has found the proper sequence of moves required to safely open the box. He will do so on this very night.",
        "In a child custody battle over who gets to take care of little Abner, the boy's parents have invoked the name of Slacivious, Devil of Orphans. Both parents were promptly devoured and now Abner is being held hostage in his home by a new custodian.",
        "It seems the apothecary's habit of disposing of glowing green chemicals in the sewer has created a new race of humanoid mutants with large appetites and poor social skills.",
        "Legend states that the town library contains an indecipherable tome that, if read, would open the gateway to calamity and chaos. Fortunately, it was filed on the wrong shelf some time ago and has never been found.",
        "The town library is hosting a special exhibit featuring deceased wizard spellbooks of historical significance. It is easily the most popular event the library has hosted in years.",
        "An iceberg laden with vengeful polar bears is floating toward the coast.",
        "A fortune teller has been hired by the Townsfolk Tattle paper. Now people are reading their own obituaries, scandals are announced before they've taken place, and the horoscopes are truly horrifying and personal. The town is falling into anarchy. Something ought to be done.",
        "The statue of the town founder, Dougan Hosstogg, has come to life and is tarnishing his own legacy by squashing citizens with the stone tablet containing his famous pound cake recipe.",
        "Bog Bottom Lake is a legend among the local fishermen. It is an untouched resource. But dropping a hook in those waters risks capture by the fish people whose rituals are so strange that you will be screaming for them to eat you by the time they finally do.",
        "The library has posted a bounty to assist capture of the wizard Theodore Winters for having an overdue book titled \"Summoning Evil, Rituals for Making New Friends.\"",
        "Far south, a mysterious island floats in the sky above the jungle canopy. Legend proclaims the island is home to the largest of all flightless birds, the megadodo. Occasionally these birds forget their inability to fly and plummet off the edge of their world.",
        "To the east can be found the pasture of Shagnax, a mysterious figure of bronze and brass that herds sheep with wool of wild fire. Shearing the sheep is forbidden, though fire wool, no doubt, would yield a mighty cloak.",
        "Day and night the guards stand watch over the entrance to Cave Crystal Shade. The kingdom has paid them to do so for generations, though none now can remember why.",
        "Tis the season for the dreaded mole bear migration. The townsfolk set up lodgings on their roofs as a precaution.",
        "The clumsy sorcerer Ducky Barbers has secretly created a new beast, the sharkhawk. There are six. Teeth and talons now hunt from the skies above. If they lay eggs it will be the sharkhawkalypse!",
        "A crypt has been uncovered while digging a well on farmer Toady's land. Whatever lies within was never meant to escape. The crypt doors are heavily chained and magical runes are inscribed across the threshold.",
        "The blacksmith Tork has forged his masterpiece, a broadsword unequaled by any other. Owning such a weapon is every knight's dream. The only problem is the sword is three times too big and no normal human could possibly wield it.",
        "Winter is coming and with it blows in the plague of gnawing. The snow marmots, deranged mammals driven mad with hunger by the ice, emerge from their burrows. Their sniffing noses seek warm blood.",
        "A small band of pilgrims need protection on their pilgrimage to the shrine of Shuknew. The shrine is high in the stony mountains to the east.",
        "You have been hired to keep the peace during a centennial mixer between a gluttony cult and a piety cult; but things get out of hand quickly when a death cult crashes the party.",
        "You are summoned to the king who you discover is identical to you. The king pleads with you to switch places with him for a week. What he fails to mention, however, are his death threats and the impending visit from an assassin.",
        "Goblins have invaded the town and are performing a non-violent sit-in for equal rights. The town's war council is called in to discuss plans of retaliation.",
        "A spree of surgical amputations has taken place. The victims have no memory of the events and all of this coincides with the appearance of a mysterious toy factory operated by gnomes in the near by tundra.",
        "You are hired by an aging rancher to infiltrate a local band of horse thieves that you soon discover is run by his illegitimate half-horse daughter.",
        "The traveling circus is offering a reward to any that would track down the thief who stole their dancing skeleton's pelvis.",
        "A eerie red light glows beneath the tavern floorboards. When asked, the tavern keeper whispers, \"just pretend you don't know it's there...\"",
        "An accordion playing banshee has taken up residence in the abandoned granary in town. Night and day a cacophony of screaming and accordion sounds fill the streets. Some say, this time, her screams foreshadow her own death.",
        "In the desert lands in the east lies a mysterious ship graveyard. Wooden ribs of ships jab from the sands into clear blue sky. No one knows where they came from. But everyone knows the place is cursed.",
        "The funeral of Agnes Thistlecrow is interrupted when Agnes, quite unexpectedly, opens her coffin door and devours her mourners. Now Agnes has hidden herself in a crypt within the cemetery.",
        "A man with yellow eyes lives in the shadows of the town during night. He beckons to those who meet his gaze. Courage is quick to flee and none have answered his call. Who is he? What does he want?",
        "A man emerges from the sewers babbling about a vermin king. He cannot be calmed and is dragged to the town jail. The townsfolk are unnerved by his words. Who is this vermin king?",
        "A misplaced wand of random spells has fallen into the hands of a deviant twelve year old boy who has been terrorizing the girls and elderly in town. Some have been transformed into squirrels and then some have been warped into two-dimensional beings.",
        "During a public reading of a poem about a sea-faring lass named Kylie Sorrows, a series of mispronounced words accidentally summons the demon Anchore whom is displeased to hear that his service is not required.",
        "Far over the northern Ice Sea stands a solitary lighthouse carved in white stone. So lonely and remote is it than none know who built it or why, but the sailors' stories tell of an ancient being manning the light and waiting for something.",
        "Peculiar glowing blue mushrooms have popped up all over the graveyard. No one knows if they're safe to eat or not, but everyone is tempted to taste them.",
        "The town well is boiling over like a cauldron and oozing a loathsome purple gas. Most say this is a bad omen, yet a few say the water has never tasted better.",
        "A man calling himself Bob Bamboo entered town and proclaimed himself a mighty panda wizard. Many laughed saying, \"Pandas aren't dangerous. They're cute and fluffy.\" In the following days, savage panda maulings increased five thousand percent. Bob Bamboo must be stopped!",
        "A scroll is delivered to the party with a crudely drawn map inside. The map leads to a cave high in the crags of the Ice Cap Mountains. There, a talking ice drake begs help wrapping a birthday present for the she drake he is courting.",
        "The Wide West River is used to float lumber south to the southern settlements. A water spirit has awoken and coalesced into a colossal beast of lumber, liquid, and splinters. Now it lurches from the river for pay back.",
        "Quinn Ickybon, a beloved man in town, has gone missing. The only clue to his disappearance is a thin trail of slime from his bed to the hearth of his fireplace.",
        "Iris Nurn's dark secret has manifested into a spirit in the form of a cat with red eyes. The death cat stalks family and friends and the only way to banish it is to make Iris own up to her past.",
        "The town temple is built of ancient stones. One has a little noticed carving of a distorted face. Coinciding with a lunar eclipse, the stone face has shed tears of blood and the temple's arch cleric has locked himself in his quarters.",
        "In the clear pools in the jungle south is the entrance to a submerged temple constructed long ago by a forgotten people. What treasures still lie hidden in those dark, watery halls?",
        "In a secret vote the town elders have passed a new tax on the poor to help pay for the installment of new gold toilets in their private spa. To honor and thank the poor, a marble statue is to be erected in the spa's private garden. The elders ask the adventuring party for help in commissioning a talented artist.",
        "For the third time this week a headless horseman has ridden into town at break-neck speed and crashed into the side of the Salty Biscuit Tavern. A fair amount of damage has been dealt. Where are these riders coming from and what can be done to stop them?",
        "Archie Agnew's theorem of magical discordance is on the verge of being proven true by the Wizards For Peace Club. If indeed true, it will mean actual, real advances in the field of theoretical magic. There are some whom would see that not happen.",
        "Many in town have been waking up tired. They sleep long hours and dream of figures floating outside their windows",
        "An evil witch living in a cave has been abducting children and stealing their thumbs before releasing them. What does she need so many thumbs for?",
        "A wild boar has trotted into town and proclaimed himself intelligent beyond the ken of normal swine kind. Mmmm... Doesn't he look delicious?",
        "A battle axe wielding octopus has crawled out of the sewer and is chopping off heads!",
        "In an attempt at creating the perfect mutton sauce, a local man has transformed himself into an undead lich of enormous culinary power.",
        "Rommit Neaps, a young wizard-in-training, has abandoned his studies to help on the family farm. It is a shame. He tills earth when he ought to be shaping thought into purple energy balls.",
        "Sulla Eucalyptus, a halfling woman, has the largest collection of dolls in town if not the entire kingdom. One doll occasionally moves on its own. Sulla claims to have awakened to its eyes burning with red light. She seeks assistance in casting out whatever devil haunts the doll.",
        "A boy of ten has wished upon a shooting star to be a demented sea hag that covets the hearts of the young, and, to his utter surprise, his wish has been granted."
    };

    /// <summary>
    /// Unity calls Awake once, when the component's GameObject is first active in the scene. That
    /// happens before any other script on the object can call GenerateQuest through this instance's
    /// normal start-up order. The lookup must come first, because GenerateQuest uses box at its
    /// end.
    /// </summary>
    void Awake() {
        // FindObjectOfType returns an active loaded object of the requested type, or null if none
        // exists. If several BoomBoxes exist, the code does not choose among them in any
        // particular way. The result is cached, so later calls reuse this reference instead of
        // searching the scene again. A BoomBox added to the scene after this point is never picked
        // up.
        box = FindObjectOfType<BoomBox>();
        // Fills the Text as soon as the component wakes and plays the clip once. This also puts
        // the first index into the history, so the second call already has one entry to check
        // against.
        GenerateQuest();
    }

    /// <summary>
    /// Picks a quest index, avoiding at most one recent repeat, then records it, shows it, possibly
    /// resets the history and plays the clip, in that order. Because the history is updated before
    /// the text is written, a failure at the Text assignment leaves the index recorded but not
    /// shown. Each call touches recentPicks, quest_text and box, and nothing else.
    /// </summary>
    public void GenerateQuest() {
        // With int arguments, UnityEngine.Random.Range includes the minimum and excludes the
        // maximum. For an array of length L this yields 0 through L minus 1, which is always a
        // valid index when L is at least 1. Random resolves to UnityEngine.Random here because
        // only UnityEngine and System.Collections are imported, and neither declares another
        // Random.
        int quest_number = Random.Range(0, quests.Length);
        // ArrayList.Contains compares with Equals, and a boxed int equals another boxed int of the
        // same value, so this tests by index value. For example, with the history holding 4 and
        // 19, a draw of 19 is found and triggers the redraw, while a draw of 7 is not found and is
        // used directly.
        if (recentPicks.Contains(quest_number)) {
            // The redraw happens only once and its result is not checked against the history. It
            // is used even if it is also recent, or even the same index as the first draw.
            // Continuing the example, a history of 4 and 19 with a redraw of 4 still shows quest 4
            // and appends it, leaving 4, 19 and 4.
            quest_number = Random.Range(0, quests.Length);
        }
        // The index is appended whether it came from the first draw or the redraw, and whether or
        // not it is already present. This keeps Count equal to the number of calls since the last
        // reset, which is what the threshold below counts.
        recentPicks.Add(quest_number);
        // The chosen string replaces the whole Text content, so nothing from the previous quest
        // remains visible.
        quest_text.text = quests[quest_number];
        // The check runs after the append, so the list is emptied on the call that makes it reach
        // 16 entries. Trace from a fresh list: calls 1 to 15 leave Count at 1 to 15, and call 16
        // brings it to 16, which exceeds 15, so it is cleared to 0. The cycle then starts again,
        // and the 32nd call clears it next.
        if (recentPicks.Count > 15){
            // Clear drops every entry at once rather than only the oldest one. The quest shown on
            // the resetting call is therefore forgotten immediately, and the very next call can
            // draw that same index without any redraw. Right after a reset, the history protects
            // nothing until new indexes are added again.
            recentPicks.Clear();
        }

        // The sound comes last, after the history and Text are already updated. If box is null,
        // this line throws but the new quest stays on screen and stays recorded. Each call passes
        // the same clip, so rapid repeated calls pass it repeatedly, and what the BoomBox does
        // with overlapping requests is left to PlaySFX.
        box.PlaySFX(sfx_beer_mug);
    }
}
