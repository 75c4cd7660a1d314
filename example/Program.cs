/*
 * Registers the scenes, queues scene 0 and runs one frame so the menu exists before the first
 * command. Each input line is split on spaces. Command tries the host's own words first (esc,
 * wait, tilt, destroy, show). Any other word calls the public parameterless method of that name on
 * the first enabled script of an active object, as a button press would. A frame runs and the
 * scene is reported only when Command returns true, so an unknown word or a bad number leaves the
 * game as it was.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// The host's part: loads the menu and plays the game from typed commands, one a line; after each
// command one frame runs and the scene and its active objects are printed.
Scenes.Register();
// LoadLevel only records the index; the load itself happens in the RunFrame that follows.
Application.LoadLevel(0);
SceneManager.RunFrame(1f / 60);
Report();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length > 0 && Command(words))
    {
        SceneManager.RunFrame(1f / 60);
        Report();
    }
}

static bool Command(string[] words)
{
    try
    {
        switch (words[0])
        {
            case "esc":
                Input.PressKey(KeyCode.Escape);
                return true;
            case "wait":
                SceneManager.Run(Number(words[1]));
                return true;
            case "tilt":
                Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
                return true;
            case "destroy":
                var target = GameObject.Find(words[1]);
                if (target == null)
                    Console.WriteLine("no active object " + words[1]);
                else
                    UnityEngine.Object.Destroy(target);
                // Nothing found means nothing changed, so returning false skips both the frame and
                // the report.
                return target != null;
            case "show":
                foreach (var gameObject in SceneManager.Objects.Where(o => o.activeInHierarchy))
                    Console.WriteLine($"  {gameObject.name} {gameObject.transform.position}" +
                        (gameObject.GetComponent<Text>() is Text text ? $" \"{text.text}\"" : "") +
                        (gameObject.GetComponent<Image>() is Image image ? $" fill {image.fillAmount:0.00}" : ""));
                return true;
        }
    }
    catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
    {
        // A missing value runs past the end of words and a non-number fails Parse: "tilt 0 1"
        // fails on words[3].
        Console.WriteLine($"{words[0]}: needs a number for each of its values");
        return false;
    }
    // A button's method: the first live script that has it takes the click.
    foreach (var script in SceneManager.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()))
    {
        // DeclaredOnly and the empty parameter list mean only a script's own parameterless public
        // methods match. Inherited ones such as Invoke or StartCoroutine can't be typed as
        // buttons.
        var method = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (method != null && script.enabled)
        {
            try
            {
                method.Invoke(method.IsStatic ? null : script, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside the button is printed, but the command still counts
                // and a frame runs.
                Console.WriteLine($"{e.InnerException.GetType().Name} in {words[0]}: {e.InnerException.Message}");
            }
            return true;
        }
    }
    Console.WriteLine($"unknown command, and no live script has a button {words[0]}");
    return false;
}

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static void Report() =>
    Console.WriteLine($"[{Application.loadedLevel} {Application.loadedLevelName}] " +
        string.Join(" ", SceneManager.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
