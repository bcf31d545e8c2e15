/*
 * Moves its object along x each frame by the horizontal axis times TopSpeed, in units per second.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

    public float speed;
    public float TopSpeed = 30;

    void Update () {
        // Reversing gives a negative speed.
        speed = Input.GetAxis ("Horizontal") * TopSpeed;
        transform.Translate (speed * Time.deltaTime, 0, 0);
    }
}
