using UnityEngine;
using System.Collections;

public class PowerUp : MonoBehaviour
{
    float walkingSpeed = Controller.walkingSpeed; //the power up script accesses the walking speed variable from the controller script

    private void OnCollisionEnter(Collision other) //runs when the powerup gets touched by another object
    {
        if(other.gameObject.tag == "SpeedUp") //checks if the object colliding with it is the speedup
        {
            // The coroutine runs on this object, so it keeps going after the pickup is hidden.
            StopAllCoroutines(); //stops an earlier speedup's timer, so it can't cut this one short
            StartCoroutine(SpeedPowerUp()); //starts the speed powerup method found below
            other.gameObject.SetActive(false); //sets the speedup powerup to false once the player collects it, removing it from the game
        }
    }
    IEnumerator SpeedPowerUp()
    {
        Controller.walkingSpeed = 15; //sets the walking speed float in the controller script to 15, since the player has collided with the speed up
        print("Sped up!" + Controller.walkingSpeed); //prints in debug console that the player has collected the speedup
        yield return new WaitForSeconds(4); //after 4 seconds
        Controller.walkingSpeed = 5f; //sets the walkingspeed float to its normal value
        print("Slowed down" + Controller.walkingSpeed); //prints in debug that the walking speed has been normalized
    }

}
