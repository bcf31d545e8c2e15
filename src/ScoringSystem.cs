/*
 * Each frame, shows the Player-tagged object's horizontal distance from x = 0 and the stored
 * Score.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoringSystem : MonoBehaviour {

    public Text ScoreLabel;
    public Text DistanceLabel;
    private int Distance = 0;

    void Start() { }

    void Update () {
        // The cast truncates, so x = -12.7 shows 12.
        Distance = (int) Mathf.Abs (GameObject.FindWithTag ("Player").transform.position.x); //X-Horizontal || Y-Vertical

        DistanceLabel.text = "" + Distance;
        ScoreLabel.text = PlayerPrefs.GetInt ("Score").ToString ();
    }
}
