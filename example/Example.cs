// The start, in the engine's place: loads saved PlayerPrefs, lays out the scene and runs its frames.
using UnityEngine;
using UnityEngine.UI;

public static class Example {
    static void Main (string[] args) => Run (args);

    /// <summary>
    /// Arguments containing '=' are saved first as int prefs, so scripts can read them when they
    /// start. Each other argument sets the horizontal axis to its number, or to 0 if it is not a
    /// number. It is also invoked on the InstantiateCar if a public method has that name. Then 64
    /// frames of 1/64 s run, one simulated second.
    /// </summary>
    public static InstantiateCar Run (params string[] args) {
        foreach (var pref in args.Where (a => a.Contains ('=')))
            PlayerPrefs.SetInt (pref.Split ('=')[0], int.Parse (pref.Split ('=')[1]));
        var showroom = new GameObject ();
        GameObject.scene = new () { showroom };
        Camera.main = new Camera ();
        var car = new GameObject { tag = "Player" };
        car.AddComponent<CarController> ();
        car.AddComponent<CameraAutoZoom> ();
        var cars = showroom.AddComponent<InstantiateCar> ();
        // The car never enters the scene, so it serves only as a prefab, and all three slots share
        // it.
        cars.prefabs = new[] { car, car, car };
        cars.Prices = new[] { 0, 500, 1500 };
        cars.PriceLabel = new Text ();
        var hud = showroom.AddComponent<ScoringSystem> ();
        hud.ScoreLabel = new Text ();
        hud.DistanceLabel = new Text ();
        // This first frame runs every Start before any other argument applies.
        GameObject.Frame (1 / 64f);

        foreach (var arg in args.Where (a => !a.Contains ('='))) {
            Input.axes["Horizontal"] = float.TryParse (arg, out var axis) ? axis : 0;
            typeof (InstantiateCar).GetMethod (arg)?.Invoke (cars, null);
            for (int frame = 0; frame < 64; frame++)
                GameObject.Frame (1 / 64f);
            Console.WriteLine ($"{arg} {cars.PriceLabel.text} {hud.ScoreLabel.text} {hud.DistanceLabel.text} {Camera.main.fieldOfView:F1}");
        }
        return cars;
    }
}
