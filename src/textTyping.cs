using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types MainMenu.entertext into the briefing editors one character at a time once
/// MainMenu.Auto_text raises auto_text; MainMenu.emptytxt clears them.
/// </summary>
public class textTyping : MonoBehaviour
{
    public static bool auto_text;

    public Text editor1;
    public Text editor2;
    public Text editor3;
    public Text editor4;
    public Text editor5;

    public float letterPause = 0.05f;

    void Update()
    {
        // MainMenu sets entertext in the same click, just after raising the flag.
        if (auto_text)
        {
            auto_text = false;
            StartCoroutine("TypeText");
        }
    }

    IEnumerator TypeText()
    {
        for (int letters = 1; letters <= MainMenu.entertext.Length; letters++)
        {
            string typed = MainMenu.entertext.Substring(0, letters);
            editor1.text = typed;
            editor2.text = typed;
            editor3.text = typed;
            editor4.text = typed;
            editor5.text = typed;
            yield return new WaitForSeconds(letterPause);
        }
    }
}
