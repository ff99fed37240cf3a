using UnityEngine;

public class Rotator : MonoBehaviour
{
    // Update is called once per frame
     void Update()
    {
        // Turns 150 degrees a second around the local Y axis, one full turn every 2.4 seconds.
        transform.Rotate(new Vector3(0, 150, 0) * Time.deltaTime, Space.Self);
        
    }
}
