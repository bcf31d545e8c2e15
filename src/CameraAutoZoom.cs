/*
 * Widens the main camera's view as the sibling CarController speeds up, easing each frame toward
 * the starting angle plus |speed|/3.
 */
using UnityEngine;

public class CameraAutoZoom : MonoBehaviour {

    private float OriginalZoom;

    void Start () {
        OriginalZoom = Camera.main.fieldOfView;
    }
    
    void Update () {
        Camera.main.fieldOfView = Mathf.Lerp (
            Camera.main.fieldOfView,
            OriginalZoom + Mathf.Abs (this.GetComponent<CarController>().speed/3),
            Time.deltaTime);
    }

}
