/*
 * Keeps one persistent instance that switches the app between its main screens, shows or hides
 * monster panels, toggles the pop-down menu and reads saved settings. Each screen button hides all
 * screens through HideAll, activates its own screen and records it in activeScreen. It does
 * nothing if that screen is already active. Party level and stat generation are read from
 * PlayerPrefs in Awake, and the static volume values in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMaster : MonoBehaviour {

	public static GameMaster instance = null;

	public static CanvasManager mainCanvas;

	public Animator popDownAnim;
	public GameObject popDownMenu;
	public AnimationClip popUpClip;
	public AnimationClip popDownClip;

	public static float volume_music = 1.0f;
	public static float volume_sfx = 1.0f;

	public GameObject[] monsterPanels;
	public GameObject lifeTracker;
	public GameObject nameGenerator;
	public GameObject randomQuest;
	public GameObject promoPopUpScreen;
	public GameObject diceScreen;
	public GameObject treasureScreen;
	public GameObject optionsScreen;

	[HideInInspector]
	public BoomBox boombox;

	/// <summary>
	/// Number of monster panels now shown. Panels fill monsterPanels from index 0 upward, so the
	/// array needs at least max_Panels entries.
	/// </summary>
	public int current_index = 0;

	public GameObject shadow_curtain;

	public GameObject profileImage;

	public string tumblr_page_url;

	public bool generate_stats = true;
	public int party_level = 1;
	public int max_Panels = 6;

	public bool isPopUpOpen = false;

	public int activeScreen = 0;

	private const int LIFE_TRACKING = 0;
	private const int NAME_GEN = 1;
	private const int RAND_QUEST = 2;
	private const int ELDENIA_GAMES = 3;
	private const int DICE_SCREEN = 4;
	private const int TREASURE_SCREEN = 5;
	private const int OPTIONS_SCREEN = 6;

	public void PanelAdder()
	{
		if(current_index < max_Panels)
		{
			monsterPanels[current_index].SetActive(true);
			current_index += 1;
		}
	}

	public void PanelRemover()
	{
		if(current_index > 0)
		{
			// Decrement first, since current_index points one past the last shown panel.
			current_index -= 1;
			monsterPanels[current_index].SetActive(false);
		}
	}

	void Awake()
	{
		// Runs before the duplicate check, so the kept instance survives scene loads and later
		// copies are destroyed.
		DontDestroyOnLoad(gameObject);

		if(instance == null)
		{
			instance = this;
			boombox 	= FindObjectOfType<BoomBox>();
			party_level = PlayerPrefs.GetInt("partyLevel",1);

			//stats 
			generate_stats = (PlayerPrefs.GetInt("genStats", 1) == 1);
		}
		else
		{
			Destroy(gameObject);
			
		}

		shadow_curtain.SetActive(false);
		// activeScreen starts at LIFE_TRACKING, so this switches screens only when its serialized
		// value differs.
		LifeTrackingButton();
	}

	// Use this for initialization
	void Start () 
	{
		LoadPlayerPreferences();
	}

	private void LoadPlayerPreferences()
	{
		volume_music = PlayerPrefs.GetFloat("volume_music",1.0f);
		volume_sfx = PlayerPrefs.GetFloat("volume_sfx",1.0f);
	}

	public void TogglePromoButton(bool isOn)
	{
		
		// The isOn argument is not read. Each call flips the pop-down and its shadow curtain based
		// on the isPopUpOpen flag.
		if(isPopUpOpen == false)
		{
			popDownAnim.SetBool("Open",true);
			shadow_curtain.SetActive(true);
			isPopUpOpen = true;
		}
		else if(isPopUpOpen == true)
		{
			popDownAnim.SetBool("Open",false);
			shadow_curtain.SetActive(false);
			isPopUpOpen = false;
		}
	}

	private void DeactivateMenu()
	{
		popDownMenu.SetActive(false);
	}

	/// <summary>
	/// Also closes the pop-down and clears isPopUpOpen, so a screen switch leaves neither the menu
	/// nor the curtain showing.
	/// </summary>
	public void HideAll()
	{
		lifeTracker.SetActive(false);
		nameGenerator.SetActive(false);
		randomQuest.SetActive(false);
		promoPopUpScreen.SetActive(false);
		diceScreen.SetActive(false);
		treasureScreen.SetActive(false);
		popDownAnim.SetBool("Open",false);
		isPopUpOpen = false;
		optionsScreen.SetActive(false);
		shadow_curtain.SetActive(false);
	}

	public void TreasureGenButton()
	{
		if(activeScreen != TREASURE_SCREEN)
		{
			HideAll();
			treasureScreen.SetActive(true);
			activeScreen = TREASURE_SCREEN;
		}
	}

	public void LifeTrackingButton()
	{
		if(activeScreen != LIFE_TRACKING)
		{
			HideAll();
			lifeTracker.SetActive(true);
			activeScreen = LIFE_TRACKING;
		}
	}

	public void NameGenButton()
	{
		if(activeScreen != NAME_GEN)
		{
			HideAll();
			nameGenerator.SetActive(true);
			activeScreen = NAME_GEN;
		}
	}

	public void RandQuestButton()
	{
		if(activeScreen != RAND_QUEST)
		{
			HideAll();
			randomQuest.SetActive(true);
			activeScreen = RAND_QUEST;
		}
	}

	public void EldeniaGamesButton(bool isOn)
	{
		promoPopUpScreen.SetActive(isOn);
		// Opening the promo hides the profile image. Closing it shows the image again only on the
		// name generator screen.
		if(profileImage.activeInHierarchy && isOn)
		{
			profileImage.SetActive(false);
		}
		if(!isOn && activeScreen == NAME_GEN)
		{
			profileImage.SetActive(true);
		}
	}

	public void DiceScreenButton()
	{
		if(activeScreen != DICE_SCREEN)
		{
			HideAll();
			diceScreen.SetActive(true);
			activeScreen = DICE_SCREEN;
		}
	}

	public void OptionsScreenButton()
	{
		if(activeScreen != OPTIONS_SCREEN)
		{
			HideAll();
			optionsScreen.SetActive(true);
			activeScreen = OPTIONS_SCREEN;
		}
	}

	public void link2Tumblr()
	{
		Application.OpenURL(tumblr_page_url);
	}

	public void QuitApp()
	{
		Application.Quit();
	}
}
