/*
 * Closes the banned window and reopens the list window, parking the player inactive at (0, 8, 0)
 * and swapping ForChange out for Changed.
 */
using UnityEngine;

public class Banned : MonoBehaviour
{
    public GameObject BannedWindow;
    public GameObject ListWindow;
    public GameObject Player;
    public GameObject ForChange;
    public GameObject Changed;

    public void ButtonPressed()
    {
        BannedWindow.SetActive(false);
        ListWindow.SetActive(true);
        Player.transform.position = new Vector3(0, 8, 0);
        Player.SetActive(false);
        ForChange.SetActive(false);
        Changed.SetActive(true);
    }
}
