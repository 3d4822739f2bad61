/*
 * Runs the menu screens as one object that survives scene loads. ScreenTransition picks a target
 * screen by index and starts a coroutine. The coroutine fades a curtain over the old screen, swaps
 * in the new one, and fades the curtain away again. isInTransition is raised for the whole
 * sequence, so screen changes made while it runs are dropped.
 */
using UnityEngine;
using System.Collections;

public class CanvasManager : MonoBehaviour
{

    /// <summary>
    /// Only the first CanvasManager keeps this reference; any later copy destroys its own
    /// GameObject in Awake.
    /// </summary>
    public static CanvasManager instance;
    public CanvasGroup[] screens;

    #region SCREEN VARIABLES
    /// <summary>
    /// Each constant is an index into screens, so the inspector order of that array must match
    /// these values.
    /// </summary>
    public const int MAIN_MENU = 0;
    public const int RECAP = 1;
    public const int LEVEL_PICK_SCREEN = 2;
    public const int OPTIONS_SCREEN = 3;
    public const int CREDITS_SCREEN = 4;
    public const int BACK_SCREEN_IN_SCENE = 5;
    public const int ADVERT_SCREEN = 6;
    public int activeScreen;
    public CanvasGroup[] curtains;

    [HideInInspector]
    public bool isInTransition = false;
    /// <summary>
    /// Alpha change per second, so a value of 3 makes each curtain fade take about 0.33 s.
    /// </summary>
    float fadeSpeed = 3f;
    float curtainDelay;

    public bool isInPlay;
    #endregion

    public bool isBackAllowed = true;
    bool buttonsUnlocked = true;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);

        }
        else
        {
            Destroy(gameObject);
        }

        activeScreen = MAIN_MENU;
        // All screens start hidden, the main menu included, even though activeScreen already says
        // MAIN_MENU.
        HideAll();
    }


    public void ScreenTransition(int state) //State se napíše do hry při změne screenu.
    {
        // A request that arrives during a running transition is ignored, not queued.
        if (isInTransition == true)
            return;

        switch (state)
        {
            case MAIN_MENU:
                // The coroutine arguments are evaluated before activeScreen is reassigned, so
                // screenFrom is still the screen being left.
                StartCoroutine(CurtainTransition(0, screens[activeScreen], screens[MAIN_MENU], fadeSpeed, 0, curtainDelay));
                activeScreen = MAIN_MENU;
                break;

            case RECAP:
                // RECAP only updates the index; no screen is shown or hidden.
                activeScreen = RECAP;
                break;

            case LEVEL_PICK_SCREEN:
                StartCoroutine(CurtainTransition(0, screens[activeScreen], screens[LEVEL_PICK_SCREEN], fadeSpeed, 0, curtainDelay));
                activeScreen = LEVEL_PICK_SCREEN;
                break;

            case OPTIONS_SCREEN:
                StartCoroutine(CurtainTransition(0, screens[activeScreen], screens[OPTIONS_SCREEN], fadeSpeed, 0, curtainDelay));
                activeScreen = OPTIONS_SCREEN;
                break;

            case CREDITS_SCREEN:
                StartCoroutine(CurtainTransition(0, screens[activeScreen], screens[CREDITS_SCREEN], fadeSpeed, 0, curtainDelay));
                activeScreen = CREDITS_SCREEN;
                break;

            case BACK_SCREEN_IN_SCENE:
                break;

            case ADVERT_SCREEN:
                StartCoroutine(CurtainTransition(0, screens[activeScreen], screens[ADVERT_SCREEN], fadeSpeed, 0, curtainDelay));
                activeScreen = ADVERT_SCREEN;
                break;
        }
    }

    public void ToggleEntireCanvas(bool b)
    {
        gameObject.SetActive(b);
    }


    #region TRANSITIONS

    /// <summary>
    /// The curtain alpha rises by speed times deltaTime each frame. At speed 3 and 60 fps that is
    /// about 0.05 per frame, or roughly 20 frames per fade. Both waits and fades use scaled time,
    /// so with a timeScale of 0 the transition stalls. With a speed of 0 the fade loops never
    /// finish.
    /// </summary>
    public IEnumerator CurtainTransition(int curtain_number, CanvasGroup screenFrom, CanvasGroup screenTo, float speed, float start_delay, float curtainUpDelay)
    {
        CanvasGroup curtain = curtains[curtain_number];
        isInTransition = true; //OVERALL TRANSITION BOOLEAN HERE IS SET TO TRUE

        yield return new WaitForSeconds(start_delay);
        curtain.alpha = 0;
        curtain.gameObject.SetActive(true);

        while (curtain.alpha < 1)
        {
            curtain.alpha += (speed * Time.deltaTime);
            yield return null;
        }

        // The old screen is switched off only once the curtain is fully opaque, so the swap is
        // never seen.
        screenFrom.gameObject.SetActive(false);

        yield return new WaitForSeconds(curtainUpDelay);
        screenTo.gameObject.SetActive(true);

        while (curtain.alpha > 0)
        {
            curtain.alpha -= (speed * Time.deltaTime);
            yield return null;
        }
        curtain.gameObject.SetActive(false);

        isInTransition = false; //... TRANSITION OVER
    }

    /// <summary>
    /// As in CurtainTransition, each fade takes 1/speed seconds, about 0.33 s at speed 3.
    /// </summary>
    public IEnumerator FadeOutAndInTransition(CanvasGroup screenFrom, CanvasGroup screenTo, float speed, float start_delay, float curtainUpDelay)
    {
        isInTransition = true; //OVERALL TRANSITION BOOLEAN HERE IS SET TO TRUE

        yield return new WaitForSeconds(start_delay);
        // The starting alpha is kept so the faded-out screen gets it back and looks normal the
        // next time it is activated.
        float alpha_editor = screenFrom.alpha;

        while (screenFrom.alpha > 0)
        {
            screenFrom.alpha -= (speed * Time.deltaTime);
            yield return null;
        }
        screenFrom.gameObject.SetActive(false);
        screenFrom.alpha = alpha_editor;

        yield return new WaitForSeconds(curtainUpDelay);

        screenTo.alpha = 0;
        screenTo.gameObject.SetActive(true);

        // Dividing by t equals multiplying by speed, so the fade-in runs at the same rate as the
        // fade-out.
        float t = 1f / speed;

        while (screenTo.alpha < 1)
        {
            screenTo.alpha += Time.deltaTime / t;
            yield return null;
        }

        isInTransition = false; //... TRANSITION OVER
    }

    #endregion


    public static void ActivateScreen(CanvasGroup canvasGroup, bool tof)
    {
        canvasGroup.gameObject.SetActive(tof);
    }

    public void HideAll()
    {
        // Only deactivates screens; activeScreen and isInTransition are left unchanged.
        for (int a = 0; a < screens.Length; a++)
        {
            screens[a].gameObject.SetActive(false);
        }
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void StartResume()
    {

    }

    void ButtonLock()
    {
        buttonsUnlocked = false;
        // Invoke finds ButtonUnlock by its name string, so renaming that method silently stops the
        // unlock that comes six seconds later.
        Invoke("ButtonUnlock", 6f);
    }

    void ButtonUnlock()
    {
        buttonsUnlocked = true;
    }

}
