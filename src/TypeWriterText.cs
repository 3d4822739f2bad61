/*
 * Reveals a Text's original string one character at a time each time the object is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;




public class TypeWriterText : MonoBehaviour
{
    private Text text_obj;
    private string string_to_type;


    /// <summary>
    /// Caches the authored text before clearing it, so every later reveal has the full string to
    /// type.
    /// </summary>
    private void Awake()
    {
        text_obj = GetComponent<Text>();
        string_to_type = text_obj.text;
        text_obj.text = string.Empty;
    }
    private void OnEnable()
    {
        StartCoroutine(TypeWriterEffect());
    }

    public IEnumerator TypeWriterEffect()
    {
        text_obj.text = string.Empty;

        int characters_to_type = string_to_type.Length;
        for (int type_spot = 0; type_spot < characters_to_type; type_spot++)
        {
            // Shows a growing prefix, so "Hi" appears as "H" then "Hi", one step per 0.01 seconds.
            text_obj.text = string_to_type.Substring(0, type_spot + 1);
            yield return new WaitForSeconds(0.01f);
        }
        // A short pause after the last character, then the coroutine ends.
        yield return new WaitForSeconds(0.2f);
    }
}
