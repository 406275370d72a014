using UnityEngine;

/// <summary>
/// Turns the direction that the buttons report into the player's walking input every frame.
/// </summary>
public class ButtonController : MonoBehaviour
{
    // 0 none, 1 left, 2 right.
    public int LorR = 0;
    public UnityStandardAssets._2D.Platformer2DUserControl PlayerControl;

    void Update()
    {
        switch (LorR)
        {
            case 1:
                PlayerControl.h = -1;
                break;
            case 2:
                PlayerControl.h = 1;
                break;
            default:
                PlayerControl.h = 0;
                break;
        }
    }
}
