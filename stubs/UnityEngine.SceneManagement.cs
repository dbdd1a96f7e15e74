// Stands in for Unity's UnityEngine.SceneManagement: the host's build fills a scene by its index.
namespace UnityEngine.SceneManagement;

public record Scene(string name);

public static class SceneManager
{
    public static System.Action<int> build;
    static int active;

    public static Scene GetActiveScene() => new(active.ToString());
    public static void LoadScene(string name) => LoadScene(int.Parse(name));
    public static void LoadScene(int index)
    {
        Engine.components.Clear();
        Engine.timers.Clear();
        build(active = index);
        Engine.SendAll("Start");
    }
}
