/*
 * Runs a car picker that shows one prefab at a time as a child of this object and reads and writes
 * PlayerPrefs. "SelectedCar" holds the chosen index and "Car_N" marks car N as owned. Next and
 * Prev step through the cars, clamping at both ends, and respawn the shown car. SelectCar either
 * picks an owned car or buys it with the stored Score.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstantiateCar : MonoBehaviour {
    public GameObject[] prefabs;

    private int SelectedCarIndex;
    private GameObject car;

    /// <summary>
    /// Indexed in step with prefabs, so it needs at least as many entries.
    /// </summary>
    public int[] Prices;
    public Text PriceLabel;

    void Start () {
        if (PlayerPrefs.HasKey("SelectedCar")){
            SelectedCarIndex = PlayerPrefs.GetInt("SelectedCar");
        } else {
            SelectedCarIndex = 0;
        }

        car = (GameObject) Instantiate(
            prefabs[SelectedCarIndex],
            transform.position,
            transform.rotation);
        car.transform.parent = this.transform;
    }

    public void Next () {
        SelectedCarIndex++;

        // Clamps at the last car: with 3 prefabs, a Next from index 2 stays on 2.
        if (SelectedCarIndex >= prefabs.Length)
            SelectedCarIndex = prefabs.Length - 1;

        ChangeCar();
    }

    public void Prev () {
        SelectedCarIndex--;
            
        if (SelectedCarIndex < 0)
            SelectedCarIndex = 0;

        ChangeCar();
    }

    private void ChangeCar () {
        // Unowned cars show their price. Owned cars show "Select" unless they are already the
        // saved choice, which shows "Selected".
        if (!PlayerPrefs.HasKey("Car_"+SelectedCarIndex))
            PriceLabel.text = Prices[SelectedCarIndex].ToString();
        else if (PlayerPrefs.HasKey("Car_" + SelectedCarIndex) && PlayerPrefs.GetInt("SelectedCar") != SelectedCarIndex)
            PriceLabel.text = "Select";
        else
            PriceLabel.text = "Selected";

        Destroy (car);

        car = (GameObject) Instantiate(
            prefabs[SelectedCarIndex],
            transform.position,
            transform.rotation);
        car.transform.parent = this.transform;
    }

    public void SelectCar () {
        if (PlayerPrefs.HasKey("Car_" + SelectedCarIndex)) {
            PlayerPrefs.SetInt("SelectedCar", SelectedCarIndex);
            PriceLabel.text = "Selected";
            } else if (PlayerPrefs.GetInt("Score") >= Prices[SelectedCarIndex]) {
            PlayerPrefs.SetInt("SelectedCar", SelectedCarIndex);
            PlayerPrefs.SetInt("Car_" + SelectedCarIndex, 1);
            PriceLabel.text = "Selected";
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - Prices[SelectedCarIndex]);
        }
    }
}
