using UnityEngine;
using UnityEngine.SceneManagement;

public class Trap : MonoBehaviour
{
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player") //if distnguishes if the player collides with the object
        {
            Controller.walkingSpeed = 5f; //the reload ends any speedup
            SceneManager.LoadScene("Room"); //loads up the room scene
        }
    }
}
