// The start: does Unity's part for the scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Reflection.BindingFlags;

public class Host
{
    public GameObject player = new();
    public SpriteRenderer sign = new GameObject().AddComponent<SpriteRenderer>();
    public SpriteRenderer[] posters = Enumerable.Range(0, 3).Select(i => new GameObject().AddComponent<SpriteRenderer>()).ToArray();
    MonoBehaviour[] scripts;

    public Host()
    {
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        // Set and the field lookups below reflect only on scripts[0], so the GeneratorController
        // must stay first in this array; Call then runs each method on the generator before the
        // player script.
        scripts = new MonoBehaviour[] { sign.gameObject.AddComponent<GeneratorController>(), player.AddComponent<PlsyerController>() };
        Set("playerObje", new[] { player, new GameObject() });
        Set("poster", posters);
        // Ten sprites named "stage 0" to "stage 9", so the printed sign name shows which stage is
        // current.
        Set("no_stage", Enumerable.Range(0, 10).Select(i => new Sprite { name = "stage " + i }).ToArray());
        // Start runs only after the private fields above are filled, so it already sees the
        // player, posters and stage sprites.
        Call("Start");
    }

    /// <summary>
    /// GetField returns null for a name that does not match a non-public instance field, and
    /// SetValue then throws NullReferenceException.
    /// </summary>
    void Set(string field, object value) => scripts[0].GetType().GetField(field, NonPublic | Instance).SetValue(scripts[0], value);

    void Call(string method)
    {
        foreach (var script in scripts)
        {
            script.GetType().GetMethod(method, NonPublic | Instance).Invoke(script, null);
        }
    }

    public void Frame()
    {
        Call("Update");
        // Update runs first, so the move uses the velocity set in this frame, divided by
        // Application.targetFrameRate.
        player.transform.Translate(player.GetComponent<Rigidbody2D>().velocity.x / Application.targetFrameRate, 0, 0);
    }

    public static void Main()
    {
        var host = new Host();
        // Stops once a scene has been loaded or standard input ends.
        while (SceneManager.loaded == null && Console.ReadLine() is string line)
        {
            var words = line.Split(' ');
            // Any first word other than "right" counts as pressing left.
            Input.horizontal = words[0] == "right" ? 1 : -1;
            // A third word means Shift is held, as in "left 4 run".
            Input.held = words.Length > 2 ? KeyCode.LeftShift : null;
            // The second word is the number of frames to run; "right 3" runs three.
            for (int i = int.Parse(words[1]); i > 0; i--)
            {
                host.Frame();
            }
            // The poster index is -1 when no poster is flipped.
            Console.WriteLine($"x {host.player.transform.position.x:0.0} {host.sign.sprite.name} flipped {Array.FindIndex(host.posters, poster => poster.flipY)} {SceneManager.loaded}");
        }
    }
}
