/*
 * Destroys itself when disabled and saves a PlayerPrefs flag, so later loads destroy it in Awake.
 */
using UnityEngine;

public class OneTimeScreen : MonoBehaviour
{
    void Awake()
    {
        if (PlayerPrefs.GetInt("onetime", 0) == 1)
        {
            Destroy(gameObject);
        }
    }

    void OnDisable()
    {
        PlayerPrefs.SetInt("onetime", 1);
        Destroy(gameObject);
    }

}
