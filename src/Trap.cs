using UnityEngine;
using UnityEngine.SceneManagement;

public class Trap : MonoBehaviour
{
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player") //if distnguishes if the player collides with the object
        {
            // Static values such as Controller.walkingSpeed are not reset by this reload.
            SceneManager.LoadScene("Room"); //loads up the room scene
        }
    }
}
