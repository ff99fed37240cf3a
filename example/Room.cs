// The engine's part for the Room scene: built in code from the real scripts, as the engine
// would build it from its scene file.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Handles to the objects Build creates; each LoadScene("Room") runs Build again and points them at
/// new objects, while the old ones are only deactivated.
/// </summary>
public static class Room
{
    public static GameObject player, pickup, button, door, goal, trap, platform, wall, spinner;
    public static Text message, score;

    public static void Register() => SceneManager.scenes["Room"] = Build;

    /// <summary>
    /// Creates an object at a world position, and the GameObject constructor adds it to
    /// Engine.objects; the tag is also passed as the name, and null leaves the object untagged.
    /// </summary>
    static GameObject Place(float x, float y, float z, string tag = null)
    {
        var o = new GameObject(tag) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static void Build()
    {
        var camera = Place(0, 50, 0);
        camera.transform.Rotate(new Vector3(0, 90, 0), Space.Self); // looks along +x, the path
        player = Place(0, 0, 0, "Player");
        // AddComponent sends Awake before it returns, so playerCamera, door, x and the Text fields
        // below are set only after each script's Awake has run.
        player.AddComponent<Controller>().playerCamera = camera;
        player.AddComponent<PowerUp>();
        pickup = Place(4, 0, 0, "SpeedUp");
        button = Place(15, 0, 0);
        button.AddComponent<Renderer>();
        door = Place(15, 0, 3);
        button.AddComponent<PushButton>().door = door;
        goal = Place(30, 0, 0);
        var win = goal.AddComponent<Win>();
        win.messageText = message = Place(0, 60, 0).AddComponent<Text>();
        win.scoreText = score = Place(0, 70, 0).AddComponent<Text>();
        trap = Place(70, 0, 0);
        trap.AddComponent<Trap>();
        platform = Place(0, 0, -20);
        platform.AddComponent<Move>().x = 1;
        wall = Place(6, 0, -20, "Bounce");
        spinner = Place(0, 0, 20);
        spinner.AddComponent<Rotator>();
    }
}
