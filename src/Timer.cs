using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level clock: counts up while StartEnd is true. Every win sets StartEnd false, and the clock
/// stops.
/// </summary>
public class Timer : MonoBehaviour
{
    public bool StartEnd = true;
    public Text TimerText;
    float PlayTime;

    void Update()
    {
        if (StartEnd)
        {
            PlayTime += Time.deltaTime;
            TimerText.text = PlayTime.ToString("f1");
        }
    }
}
