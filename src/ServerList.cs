/*
 * Handles the two choices on the server list. Both hide the list, set the level timer to 15 and
 * start it, and activate the player; they differ only in which set of objects is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerList : MonoBehaviour
{
    public GameObject Serverlist;
    public Level8Timer Level8timer;
    public Text Level8TimeR;
    public GameObject Player;
    public GameObject L8Time;
    public GameObject L8Ping;
    public GameObject ChangedTime;
    public GameObject ChangedPing;
    public GameObject Final;

    public GameObject L8Left;
    public GameObject L8Right;
    public GameObject ChangedLeft;
    public GameObject ChangedRight;

    /// <summary>
    /// Shows the L8 ping, time and left/right objects and hides their Changed counterparts; Final
    /// is left as it is.
    /// </summary>
    public void GuanFangServer()
    {
        Serverlist.SetActive(false);
        Level8timer.Level8timeR = 15f;
        Level8timer.start();
        Player.SetActive(true);
        L8Ping.SetActive(true);
        L8Time.SetActive(true);
        ChangedTime.SetActive(false);
        ChangedPing.SetActive(false);

        L8Left.SetActive(true);
        L8Right.SetActive(true);
        ChangedLeft.SetActive(false);
        ChangedRight.SetActive(false);
    }

    /// <summary>
    /// The reverse of GuanFangServer, and it also activates Final.
    /// </summary>
    public void HackServer()
    {
        Serverlist.SetActive(false);
        Level8timer.Level8timeR = 15f;
        Level8timer.start();
        Player.SetActive(true);
        L8Ping.SetActive(false);
        L8Time.SetActive(false);
        ChangedTime.SetActive(true);
        ChangedPing.SetActive(true);
        Final.SetActive(true);

        L8Left.SetActive(false);
        L8Right.SetActive(false);
        ChangedLeft.SetActive(true);
        ChangedRight.SetActive(true);
    }
}
