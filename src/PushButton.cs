using UnityEngine;

public class PushButton : MonoBehaviour
{
    public GameObject door; //creates a game object variable that is assigned in the editor

    private void OnCollisionEnter(Collision other) //when the player collides with the object
    {

        if (other.gameObject.tag == "Player") //and the object has the tag player applied
        {
            door.SetActive(false); //the door disappears
            gameObject.GetComponent<Renderer>().material.color = new Color(255f,0f,0f); //the button changes color
        }
        else
        {
            // Any collision from an object not tagged Player shows the door again, even after the
            // player opened it.
            door.SetActive(true); //if the system does not see a player in the space, the door reapears
        }

    }
}
