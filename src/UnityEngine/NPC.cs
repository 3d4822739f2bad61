/*
 * Generates a random tabletop-style NPC: its class, level, six ability scores, hit points and a
 * list of item strings. The constructor seeds Unity's shared Random from the time and a counter,
 * then calls the generators in a fixed order: class, level, stats, hit points, inventory. That
 * order matters. Hit points read the level and the constitution produced earlier, and the
 * inventory's enchantment odds read the npc_level field. The level is based on GameMaster's party
 * level, and item names come from RandomTreasureScreen.
 */
namespace UnityEngine
{
public class NPC {

    /// <summary>
    /// Text whose string hash seeds Random for this NPC. For example, time 2 on the third NPC gives
    /// "34/2", because the counter is read before it is incremented.
    /// </summary>
    public string gen_seed;
    // NPCs made so far; part of each seed, as Time.time does not change within a frame.
    static int npcs_made;

    

    // npc stats
    public int strength;
    public int dexterity;
    public int constitution;
    public int intelligence;
    public int wisdom;
    public int charisma;

    public enum PLAYER_CLASS {BARBARIAN = 0, BARD = 1, CLERIC = 2, DRUID = 3, FIGHTER = 4, MONK = 5, PALADIN = 6, RANGER = 7, ROGUE = 8, SORCERER = 9, WARLOCK = 10, WIZARD = 11, COMMONER = 12, ARISTOCRAT = 13};

    /// <summary>
    /// Set by GenerateClass, which also fills player_class_string with the display name.
    /// </summary>
    public PLAYER_CLASS player_class = PLAYER_CLASS.COMMONER;
    public string player_class_string = string.Empty;

    /// <summary>
    /// Total from GenerateHitPoints, including the constitution modifier applied once per level.
    /// </summary>
    public int hp_total;

    public int armor;

    /// <summary>
    /// Always 1 to 20 after clamping; it also scales the odds that an item is enchanted.
    /// </summary>
    public int npc_level;

    public string[] inventory_items;
    const string bullet_point_string = "- ";


   public NPC( ) 
   {
        //Generate a seed for this NPC that slides with the current time so that 
        //if two NPCs are generated back to back there is guarenteed to be 
        //different results, in case the random seed is by chance the same on generation. 
        gen_seed = (Time.time * 17f) + "/" + npcs_made++;
        // Setting Random.seed resets Unity's single global generator, so every later Random call
        // continues from this NPC's seed.
        Random.seed = gen_seed.GetHashCode();

        player_class = GenerateClass();
        npc_level = GenerateNPCLevel();
        GenerateAndSetStats(npc_level);
        hp_total = GenerateHitPoints(player_class, npc_level, constitution);

        inventory_items = GenerateInventory();
    }

    public int GenerateNPCLevel()
    {
        //distributed from 3 levels below up to the party level 
        int level = GameMaster.instance.party_level;
        // The integer Range excludes its max. With party level 10 this gives 7 to 10; with party
        // level 2 it gives -1 to 2, and the clamp below raises -1 and 0 to 1.
        int lvl = Random.Range(level-3, level+1);

        if (lvl <= 0)
            lvl = 1;
        if( lvl > 20)
            lvl = 20;

        return lvl;
    }

    public PLAYER_CLASS GenerateClass()
    {
        // Gives 1 to 14, and each value has its own case, so each class has about a 1 in 14
        // chance. Cases follow this switch, not the enum values: case 13 gives ARISTOCRAT (13) and
        // case 14 gives COMMONER (12).
        int r = Random.Range(1, 15);
        PLAYER_CLASS p = PLAYER_CLASS.COMMONER;

        switch (r)
        {
            case (1):
            p = PLAYER_CLASS.BARBARIAN;
            player_class_string = "Barbarian";
            break;

            case 2 :
            p = PLAYER_CLASS.BARD;
            player_class_string = "Bard";
            break;

            case(3) :
            p = PLAYER_CLASS.CLERIC;
            player_class_string = "Cleric";
            break;
            
            case(4):
            p = PLAYER_CLASS.DRUID;
            player_class_string = "Druid";
            break;

            case(5):
            p = PLAYER_CLASS.FIGHTER;
            player_class_string = "Fighter";
            break;

            case(6):
            p = PLAYER_CLASS.MONK;
            player_class_string = "Monk";
            break; 

            case(7):
            p = PLAYER_CLASS.PALADIN;
            player_class_string = "Paladin";
            break;

            case(8):
            p = PLAYER_CLASS.RANGER;
            player_class_string = "Ranger";
            break;

            case(9):
            p = PLAYER_CLASS.ROGUE;
            player_class_string = "Rogue";
            break;

            case (10):
            p = PLAYER_CLASS.SORCERER;
            player_class_string = "Sorcerer";
            break;

            case(11):
            p = PLAYER_CLASS.WARLOCK;
            player_class_string = "Warlock";
            break;

            case(12):
            p = PLAYER_CLASS.WIZARD;
            player_class_string = "Wizard";
            break;

            case(13):
            p = PLAYER_CLASS.ARISTOCRAT;
            player_class_string = "Aristocrat";
            break;

            case (14):
            p = PLAYER_CLASS.COMMONER;
            player_class_string = "Commoner";
            break;
        }

        return p;
    }

    /// <summary>
    /// Dice Roller Mock-up. Roll 3d6 for stats. 
    /// </summary>
    public int GetSimulated3D6()
    {
        // Each Range(1, 7) yields 1 to 6, so the sum runs from 3 to 18 and is most often 10 or 11.
        return(Random.Range(1, 7) + Random.Range(1, 7) + Random.Range(1, 7));
    }
    /// <summary>
    /// Rolls this npc's base stats, then spreads twice a quarter of its level as bonus points 
    /// across them in one of two random orders.
    /// </summary>
    public void GenerateAndSetStats(int npcs_levl)
    {
        strength = GetSimulated3D6();
        dexterity = GetSimulated3D6();
        constitution = GetSimulated3D6();
        intelligence = GetSimulated3D6();
        wisdom = GetSimulated3D6();
        charisma = GetSimulated3D6();

        // Integer division first, then doubling. Level 7 gives 1, doubled to 2 points; levels 1 to
        // 3 give 0, so no loop runs. Level 20 gives 10.
        int points_for_fooci = npcs_levl / 4;
        points_for_fooci += points_for_fooci;

        if(Random.value > 0.5f)
        {
            // Each pass gives every stat a 20% chance of one point until the pool is empty. Stats
            // earlier in the pass tend to catch the last points, so this branch favors strength
            // and the other favors wisdom.
            while(points_for_fooci > 0)
            {   
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    strength += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    constitution += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    dexterity += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    charisma += 1;
                    points_for_fooci -= 1;
                }                
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    intelligence += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    wisdom += 1;
                    points_for_fooci -= 1;
                }
            }
        }
        else
        {
            while(points_for_fooci > 0)
            {
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    wisdom += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    constitution += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    intelligence += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    dexterity += 1;
                    points_for_fooci -= 1;
                }
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    charisma += 1;
                    points_for_fooci -= 1;
                }                
                if(points_for_fooci > 0 && Random.value > 0.8f)
                {
                    strength += 1;
                    points_for_fooci -= 1;
                }
            }
        }
    }

    /// <summary>
    /// Rolls this npcs hit points based on class and level.  
    /// </summary>
    public int GenerateHitPoints(PLAYER_CLASS p_class, int npcs_levl, int npc_constitution)
    {
        // Every enum value has a case below, so this 4 applies only to a value outside the enum.
        int class_hp_die = 4;
        switch(p_class)
        {
            case PLAYER_CLASS.BARBARIAN:
            class_hp_die = 12;
            break;

            case PLAYER_CLASS.BARD:
            class_hp_die = 8;
            break;

            case PLAYER_CLASS.CLERIC:
            class_hp_die = 8;
            break;
            
            case PLAYER_CLASS.DRUID:
            class_hp_die = 8;
            break;

            case PLAYER_CLASS.FIGHTER:
            class_hp_die = 10;
            break;

            case PLAYER_CLASS.MONK:
            class_hp_die = 8;
            break; 

            case PLAYER_CLASS.PALADIN:
            class_hp_die = 10;
            break;

            case PLAYER_CLASS.RANGER:
            class_hp_die = 10;
            break;

            case PLAYER_CLASS.ROGUE:
            class_hp_die = 8;
            break;

            case PLAYER_CLASS.SORCERER:
            class_hp_die = 6;
            break;

            case PLAYER_CLASS.WARLOCK:
            class_hp_die = 8;
            break;

            case PLAYER_CLASS.WIZARD:
            class_hp_die = 6;
            break;

            case PLAYER_CLASS.ARISTOCRAT:
            class_hp_die = 8;
            break;

            case PLAYER_CLASS.COMMONER:
            class_hp_die = 6;
            break;
        }

        int hp = 0;


        //first level gets all max, secondary levels roll
        hp += class_hp_die;


        // The first level has already added the full die. Each level from 2 to npcs_levl adds a
        // roll of 1 to die, so a level-1 NPC gets exactly the die size.
        for(int i = 2; i <= npcs_levl; i++)
        {
            hp += Random.Range(1, class_hp_die+1);
        }

        int con_mod = 0;
        // The modifier rises by one for every two points above 10 to 11, which give 0; for
        // example, 15 gives +2. It bottoms out at -3 below 6 and tops out at 10 from 30 up.
        if(npc_constitution < 6)
            con_mod = -3;
        else if(npc_constitution < 8)
            con_mod = -2;
        else if(npc_constitution < 10)
            con_mod = -1;
        else if(npc_constitution < 12)
            con_mod = 0;
        else if(npc_constitution < 14)
            con_mod = 1;
        else if(npc_constitution < 16)
            con_mod = 2;
        else if(npc_constitution < 18)
            con_mod = 3;
        else if(npc_constitution < 20)
            con_mod = 4;
        else if(npc_constitution < 22)
            con_mod = 5;
        else if(npc_constitution < 24)
            con_mod = 6;
        else if(npc_constitution < 26)
            con_mod = 7;
        else if(npc_constitution < 28)
            con_mod = 8;
        else if(npc_constitution < 30)
            con_mod = 9;
        else 
            con_mod = 10;

        // The modifier applies once per level. A level-3 Fighter with constitution 15 gets 10,
        // plus two rolls of 1 to 10, plus 6.
        hp += (con_mod*npcs_levl);

        return hp;
    }

    public int GenerateAC()
    {
        return -1;
    }

    /// <summary>
    /// Generates how many items to roll and calls the treasure generator for each.
    /// Returns the string array of inventory items for this npc.
    /// </summary>
    /// <returns></returns>
    public string[] GenerateInventory()
    {
        // The count starts at 1, and each of six rolls above 0.85 adds one, so an NPC gets 1 to 7
        // items, usually 1 or 2.
        int num_items = 1;
        for (int i = 1; i < 7; i++)
        {
            if (Random.value > 0.85f)
                num_items++;
        }

        string[] items = new string[num_items];


        // The odds grow linearly with level. Level 5 gives 0.333, so about a third of items use
        // the enchanted generator. From level 16 the value exceeds 1, so every item does.
        float odds_of_enchantment = 0.0666f * npc_level;
        for (int i = 0; i < num_items; i++)
        {
            float rand = Random.value;
            if (rand < odds_of_enchantment)
            {
                // Each item string starts with "- " so the items read as a bulleted list.
                items[i] = bullet_point_string + RandomTreasureScreen.GetRandomItemAsString();
            }
            else
            {
                items[i] = bullet_point_string + RandomTreasureScreen.GetRandomItemAsStringNoEnchant();
            }
        }

        return items;
    }
}
}
