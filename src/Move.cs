using UnityEngine;

public class Move : MonoBehaviour
{
    public float x; //creates and sets float values that can be changed in the editor
    public float y;
    public float z;
    public float speed = 5f;
    private float dir = 1f;

    // Update is called once per frame
    void Update()
    {
        // Translate uses the object's local axes, so with x = 1 and speed 5 the object moves 5
        // units a second.
        transform.Translate(new Vector3(x, y, z) * Time.deltaTime * dir * speed); //moves the object making it move at a set in motion in the axis they are set
    }
    private void OnCollisionEnter(Collision coll) //method that runs when objects collide
    {
        //checks if the object has tag applied
        if(coll.gameObject.tag == "Bounce")
        {
            // Only the sign flips, so the platform keeps the same speed in both directions.
            dir *= -1f; //if the tag on the object is bounce, the object changes direction, making it so that it reverses on the axis it is going on to go back and forth in a set space
        }
    }
}
