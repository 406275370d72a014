using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ErrorMaker : MonoBehaviour
{
    public GameObject Errors;
    public GameObject ErrorRepairing;
    public InputField RepairLoadingInputField;
    int RepairLoadingInputResult;
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;
    public GameObject WinMusic;
    GameObject BGM;
    public GameObject WinParticle;
    public Ad ads;
    // Start is called before the first frame update
    void Start()
    {
        BGM = GameObject.Find("BGM");
        // A stored "Error" of exactly 2 selects the repair view. Any other value, including a
        // missing key read as 0, shows the errors and stores 2, so the next visit repairs.
        if (PlayerPrefs.GetInt("Error") != 2)
        {
            PlayerPrefs.SetInt("Error", 2);
            ErrorRepairing.SetActive(false);
            Errors.SetActive(true);
        }
        else
        {
            ErrorRepairing.SetActive(true);
            Errors.SetActive(false);
        }
    }
    /// <summary>
    /// Runs on each input change, and typing exactly 100 wins. Non-numeric text is cleared, and
    /// RepairLoadingInputResult keeps its previous value.
    /// </summary>
    public void RepairLoadingInputChanged()
    {
        try
        {
            RepairLoadingInputResult = int.Parse(RepairLoadingInputField.text);
        }
        catch
        {
            RepairLoadingInputField.text = string.Empty;
        }

        if (RepairLoadingInputResult == 100)
        {
            // With "Error" deleted, the next Start shows the error view again.
            PlayerPrefs.DeleteKey("Error");
            WinMusic.SetActive(true);
            PlayingCanvas.SetActive(false);
            BGM.SetActive(false);
            WinCanvas.SetActive(true);
            WinParticle.SetActive(true);
            // Raises saved "level" to 71 but never lowers it.
            if (PlayerPrefs.GetInt("level") < 71)
            {
                PlayerPrefs.SetInt("level", 71);
            }
            ads.ShowInterstitialAd();
        }
    }
}
