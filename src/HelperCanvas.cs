using UnityEngine;

public class HelperCanvas : MonoBehaviour
{
    public GameObject PauseCanvas;
    public GameObject PlayingCanvas;

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so any pause or shown canvas is undone next frame.
        PauseCanvas.SetActive(false);
        PlayingCanvas.SetActive(false);
        Time.timeScale = 1f;
    }
}
