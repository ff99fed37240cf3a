// Plays the Room scene: holds Fire1 and runs the frames, one line every half second of game time.
using UnityEngine;
using UnityEngine.SceneManagement;

Room.Register();
SceneManager.LoadScene("Room");
Input.held.Add("Fire1");
for (int step = 1; step <= 325; step++)
{
    var p = Room.player.transform;
    if (step == 25) // a fall off the floor, the engine's gravity being the host's part
        Console.WriteLine($"falls to {p.position = new Vector3(p.position.x, -11, 0)}");
    Engine.Step();
    if (step % 25 == 0)
        Console.WriteLine($"t={Time.time:0.0} player={Room.player.transform.position} speed={Controller.walkingSpeed} " +
            $"door={(Room.door.activeSelf ? "shown" : "hidden")} button={Room.button.GetComponent<Renderer>().material.color} " +
            $"platform={Room.platform.transform.position} spinner={Room.spinner.transform.forward} '{Room.message.text}' '{Room.score.text}'");
}
