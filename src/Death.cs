using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The death screen: shows why the player died.
/// </summary>
public class Death : MonoBehaviour
{
    public string DiedBecause = "";
    public bool Level7Dead = false;
    public Text DeathText;

    void Update()
    {
        DeathText.text = DiedBecause;
    }
}
