/*
 * Any trigger entry ends play here: it swaps the playing canvas for the death canvas, tips the
 * player sideways and records the death on the Death object.
 */
using UnityEngine;

public class Attacked : MonoBehaviour
{
    public bool IsDied = false;
    public GameObject DeathCanvas;
    public GameObject PlayingCanvas;
    public GameObject Player;
    public Death death;
    void OnTriggerEnter2D(Collider2D other)
    {
        PlayingCanvas.SetActive(false);
        DeathCanvas.SetActive(true);
        IsDied = true;
        // A z rotation of 90 degrees lays the player on its side.
        Player.transform.rotation = Quaternion.Euler(0, 0, 90);
        death.DiedBecause = "未能敌过电脑。";
        death.Level7Dead = true;
    }
}
