using UnityEngine;
using UnityEngine.UI;

public class Win : MonoBehaviour
{
    public Text scoreText; //assigns variable to game object texts in the scene in the editor
    public Text messageText;
    private void OnCollisionEnter(Collision other) //when the object collides with another it does something
    {
        if (other.gameObject.tag == "Player") //specifically when it collides with the player
        {
            // Once inactive, this object gets no more collisions, so the texts are set only once.
            gameObject.SetActive(false); //sets the collectable game object to false, hiding it
            //changes text messages
            messageText.text = "You win!";
            scoreText.text = "Congratulations!";
        }

    }
}
