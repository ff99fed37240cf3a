/*
 * Drives the Room scene through the stub engine one 0.02-second step at a time and asserts
 * positions, active flags, colours, texts and Controller.walkingSpeed. The constructor releases
 * all held input and rebuilds the scene. Steps only advances time, while Touch moves one object
 * onto another so that the next step reports a new contact.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's state is static: one class, so the tests run one after another, each in a fresh room.
public class RoomTests
{
    public RoomTests() { Input.held.Clear(); Room.Register(); SceneManager.LoadScene("Room"); }

    static void Steps(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
    /// <summary>
    /// One step after the move, the two objects are within one unit, so Engine.Step reports a
    /// contact to both, unless they already touched in the step before.
    /// </summary>
    static void Touch(GameObject a, GameObject b) { a.transform.position = b.transform.position; Engine.Step(); }

    [Fact]
    public void Walk()
    {
        var camera = Room.player.GetComponent<Controller>().playerCamera.transform;
        camera.Rotate(new Vector3(-30, 0, 0), Space.Self); // tilted up: the step keeps its length
        var forward = camera.forward;
        forward.y = 0;
        Engine.Step();
        Assert.Equal(new Vector3(0, 0, 0), Room.player.transform.position);
        Room.player.transform.position = new Vector3(3, -11, 0); // falls with Fire1 let go
        Engine.Step();
        Assert.Equal(new Vector3(0, 0, 0), Room.player.transform.position);
        Input.held.Add("Fire1");
        Engine.Step();
        // At the starting speed of 5, one step moves 5 × 0.02 = 0.1 units along the camera's
        // forward with y removed and renormalised.
        Assert.Equal((Vector3)System.Numerics.Vector3.Normalize(forward) * Controller.walkingSpeed * 0.02f, Room.player.transform.position);
    }

    [Fact]
    public void Platform()
    {
        var t = Room.platform.transform;
        t.Rotate(new Vector3(0, 90, 0), Space.Self); // its x axis is now the world's -z
        Steps(5);
        // Five steps of 0.1 units each along the platform's turned x axis give -20 - 0.5 = -20.5.
        Assert.Equal(-20.5f, t.position.z, 4);
        Touch(Room.spinner, Room.platform);
        Assert.Equal(-20.6f, t.position.z, 4);
        Touch(Room.wall, Room.platform);
        // The spinner's touch leaves the direction as it was; the Bounce wall reverses it, taking
        // the platform from -20.6 back to -20.5.
        Assert.Equal(-20.5f, t.position.z, 4);
    }

    [Fact]
    public void SpeedPickup()
    {
        Assert.Equal(5, Controller.walkingSpeed);
        Touch(Room.player, Room.pickup);
        Assert.False(Room.pickup.activeSelf);
        Assert.Equal(15, Controller.walkingSpeed);
        // Counting the touch step, 196 steps put game time at 3.92 s with the boost still on; 10
        // more reach 4.12 s, and by then it is gone.
        Steps(195);
        Assert.Equal(15, Controller.walkingSpeed);
        Steps(10);
        Assert.Equal(5, Controller.walkingSpeed);
    }

    [Fact]
    public void Button()
    {
        Touch(Room.player, Room.button);
        Assert.False(Room.door.activeSelf);
        Assert.Equal(new Color(255, 0, 0), Room.button.GetComponent<Renderer>().material.color);
        Room.player.transform.position = new Vector3(0, 0, 0);
        // The player is moved away first; otherwise the platform would also land within one unit
        // of it.
        Touch(Room.platform, Room.button);
        Assert.True(Room.door.activeSelf);
    }

    [Fact]
    public void Spinner()
    {
        Room.spinner.transform.Rotate(new Vector3(90, 0, 0), Space.Self); // own Y axis off the world's
        Steps(30);
        Assert.True(System.Numerics.Vector3.Distance(Room.spinner.transform.forward, new(1, 0, 0)) < 1e-3);
    }

    [Fact]
    public void Trap()
    {
        var first = Room.player;
        Touch(Room.platform, Room.trap);
        Assert.Same(first, Room.player);
        Controller.walkingSpeed = 15;
        Touch(first, Room.trap);
        Assert.Equal(5, Controller.walkingSpeed);
        Assert.NotSame(first, Room.player);
        Assert.Equal(new Vector3(0, 0, 0), Room.player.transform.position);
    }

    [Fact]
    public void Goal()
    {
        Touch(Room.platform, Room.goal);
        Assert.Null(Room.message.text);
        Touch(Room.player, Room.goal);
        Assert.False(Room.goal.activeSelf);
        Assert.Equal("You win!", Room.message.text);
        Assert.Equal("Congratulations!", Room.score.text);
    }
}
