/*
 * Each frame it looks for the player. On the first frame the player can't be found, it swaps to
 * the death canvas and records the death and its reason, and IsActionED keeps this to one run.
 */
using UnityEngine;

public class Level10Death : MonoBehaviour
{
    public bool IsDied = false;
    GameObject player;
    public GameObject DeathCanvas;
    public GameObject PlayingCanvas;
    public bool IsActionED = false;
    public Death death;
    void Update()
    {
        // Find also returns null for an inactive player, so deactivating it counts here.
        player = GameObject.Find("Player");
        if (player == null && !IsActionED)
        {
            death.Level7Dead = true;
            PlayingCanvas.SetActive(false);
            DeathCanvas.SetActive(true);
            IsDied = true;
            IsActionED = true;
            death.DiedBecause = "进入了作者不想让你进入的地方。";
            death.Level7Dead = true;
        }
    }
}
