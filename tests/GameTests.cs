/*
 * Runs Example.Run with pref, button and axis arguments and checks the resulting labels, saved
 * prefs and camera field of view.
 */
using UnityEngine;
using Xunit;

public class GameTests {
    /// <summary>
    /// Prefs are static and Run never clears them, so each test starts empty while later runs in
    /// one test see earlier saves.
    /// </summary>
    public GameTests () => PlayerPrefs.DeleteAll ();

    [Fact]
    public void ShowroomStartsOnSavedCarAndStopsAtBothEnds () {
        Assert.Equal ("Selected", Example.Run ("SelectedCar=2", "Car_2=1", "Next").PriceLabel.text);
        Assert.Equal ("0", Example.Run ("Prev", "Prev", "Prev").PriceLabel.text);
    }

    [Fact]
    public void SelectCarBuysOnlyWhatTheScoreCovers () {
        Assert.Equal ("1500", Example.Run ("Score=700", "SelectCar", "Next", "SelectCar", "Next", "SelectCar").PriceLabel.text);
        Assert.Equal (200, PlayerPrefs.GetInt ("Score"));
        Assert.True (PlayerPrefs.HasKey ("Car_1"));
        Assert.Equal ("Select", Example.Run ("Prev").PriceLabel.text);
    }

    [Fact]
    public void DrivingCountsDistanceAndWidensTheView () {
        // Axis -1 gives a speed of -30 for 64 frames of 1/64 s, so the car moves 30 units back.
        var hud = Example.Run ("Score=700", "-1").GetComponent<ScoringSystem> ();
        Assert.Equal ("30", hud.DistanceLabel.text);
        Assert.Equal ("700", hud.ScoreLabel.text);
        Assert.InRange (Camera.main.fieldOfView, 65f, 70f);
    }
}
