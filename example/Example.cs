/*
 * Runs the game as a console program, where each input line becomes one frame of play and the
 * resulting state is printed. Open hooks Build into SceneManager, so every scene load, including
 * loads started by game scripts, rebuilds the objects for that index. Play turns a line into a
 * collision, a trigger, a StartGame method call or held keys, then advances one Engine frame. Main
 * repeats this until Application.quit is set or input ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    public static void Open(int scene)
    {
        SceneManager.build = Build;
        SceneManager.LoadScene(scene);
    }

    public static void Build(int scene)
    {
        var start = new GameObject().AddComponent<StartGame>();
        // Scene 0 holds only the StartGame script; every other index gets the full level below.
        if (scene == 0) return;
        start.InsPanel = new GameObject();
        new GameObject().AddComponent<GameEndTrigger>();
        var cube = new GameObject { tag = "Player" };
        cube.AddComponent<PlayerMovement>().Rb = cube.AddComponent<Rigidbody>();
        cube.AddComponent<GameOverTrigger>();
        var camera = new GameObject();
        camera.transform.position = new Vector3(0, 2, -5);
        camera.AddComponent<FollowCam>().playercube = cube;
        var manager = new GameObject().AddComponent<GameManager>();
        manager.Player = cube;
        var panel = manager.GameOverPanel = new GameObject { activeSelf = false };
        panel.AddComponent<CountDown>().countdownText = panel.AddComponent<Text>();
        manager.CompletedPanel = new GameObject { activeSelf = false };
    }

    public static void Play(string line)
    {
        var words = line.Split(' ', 2);
        var button = typeof(StartGame).GetMethod(line, []);
        // Keys are cleared first, so a key line is held for exactly one frame, and collision,
        // trigger and button lines run with no key down.
        Input.keys = "";
        if (words.Length == 2 && words[0] is "hit" or "enter")
        {
            // A throwaway object tagged with the rest of the line stands for the thing that was
            // hit or entered, e.g. "hit Obstacle" gives a collider tagged Obstacle.
            var other = new GameObject { tag = words[1] }.AddComponent<Collider>();
            if (words[0] == "hit") Engine.Send(Object.FindObjectOfType<GameOverTrigger>()?.gameObject, "OnCollisionEnter", new Collision { collider = other });
            else Engine.Send(Object.FindObjectOfType<GameEndTrigger>()?.gameObject, "OnTriggerEnter", other);
        }
        else if (button != null) button.Invoke(Object.FindObjectOfType<StartGame>(), null);
        else Input.keys = line;
        Engine.Frame();
    }

    public static void Main()
    {
        Open(0);
        for (string line; !Application.quit && (line = System.Console.ReadLine()) != null;)
        {
            Play(line);
            var text = "scene " + SceneManager.GetActiveScene().name;
            var manager = Object.FindObjectOfType<GameManager>();
            // Scene 0 has no GameManager, so only its number is printed.
            if (manager != null)
            {
                text += $" cube {manager.Player.transform.position} camera {Object.FindObjectOfType<FollowCam>().transform.position}";
                if (Object.FindObjectOfType<StartGame>().InsPanel.activeSelf) text += " instructions";
                if (manager.GameOverPanel.activeSelf) text += " game over: " + Object.FindObjectOfType<CountDown>().countdownText.text;
                if (manager.CompletedPanel.activeSelf) text += " completed";
            }
            System.Console.WriteLine(text);
        }
    }
}
