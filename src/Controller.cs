using UnityEngine;

[RequireComponent(typeof(Rigidbody))] //makes sure the object that has this script can have a rigidbody.
public class Controller : MonoBehaviour
{
    [SerializeField]
    private Vector3 spawnPoint; //creates vector set as the spawn point
    private Rigidbody rb; //this objects rigidbody
    public GameObject playerCamera; //assigns the object with the playercamera script attached to this variable
    /// <summary>
    /// Static, so every Controller and the PowerUp scripts share this one speed value.
    /// </summary>
    public static float walkingSpeed = 5f; //creates a walking speed variable

    private void Awake ()
    {
        rb = GetComponent <Rigidbody> (); //gets the rigidbody component from the same object as this script
        rb.freezeRotation = true; //freezes rotations on object with this component
    }
    private void Start()
    {
        spawnPoint = transform.position; //takes the beginning position of the player and puts that into the spawnpoint vector
    }
    private void FixedUpdate()
    {
       if (Input.GetButton("Fire1"))
        {
            Move(); //if button 1 is pressed, the move method is ran
        }
        if (transform.position.y < -10) //checks if the object has fallen too low
        {
            transform.position = spawnPoint; //moves the object back to the spawnpoint
        }
    }
    private void Move() //creates the move method
    {
       Vector3 vForward = playerCamera.transform.forward; //gets the direction the player camera is facing
        vForward.y = 0; //the Y axis is taken out of the vector calculation
        // In FixedUpdate, Time.deltaTime is the fixed step, so at speed 5 and a 0.02 step each
        // tick moves 0.1 units.
        Vector3 velocity = vForward.normalized * walkingSpeed * Time.deltaTime; //the velocity vector is set based on the speed variable and the direction  the camera is facing
        rb.MovePosition(transform.position + velocity); //moves the transform.position according to the velocity vector
    }
}
