/*
 * Any 2D trigger entry kills the player: it sets Level7Dead and the death reason on the shared
 * Death object, swaps the playing canvas for the death canvas and tips Player 90 degrees.
 */
using UnityEngine;


public class FlagKiller : MonoBehaviour
{
    public bool IsDied;
    public GameObject DeathCanvas;
    public GameObject PlayingCanvas;
    public GameObject Player;
    public bool IsActionED;

    public Death death;

    void OnTriggerEnter2D(Collider2D other)
    {
        death.Level7Dead = true;
        PlayingCanvas.SetActive(false);
        DeathCanvas.SetActive(true);
        IsDied = true;
        death.DiedBecause = "被终点旗 插 死了。";
        Player.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        death.Level7Dead = true;
    }

}
