using UnityEngine;

/// <summary>
/// Moves the down gollum, with its head and fists, along x while the left or right arrow is held.
/// </summary>
public class movementGDown : MonoBehaviour {

    public float speed; // How far the gollum moves each frame (gollumPartConnector adds the name's movement speed to it)

	// Update is called once per frame
	void Update () {
        // Per frame, as the fists move, not scaled by frame time.
        if (Input.GetKey("left")) //Left
        {
            transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
        }
        if (Input.GetKey("right")) //Right
        {
            transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
        }
	}
}
