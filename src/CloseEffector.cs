/*
 * The first trigger entry presses a button: it disables the area effector, nudges the button down,
 * hides the presser and plays a click, and flag stops the press from repeating.
 */
using UnityEngine;

public class CloseEffector : MonoBehaviour
{
    public GameObject AreaEffectorCollider;
    public GameObject Button;
    public GameObject presser;
    public GameObject SoundEffector;
    AudioSource SoundEffect;
    public AudioClip ButtonClicked;
    bool flag = true;
    void OnTriggerEnter2D(Collider2D other)
    {
        SoundEffect = SoundEffector.GetComponent<AudioSource>();
        // The effector is disabled on every entry, not only the first.
        AreaEffectorCollider.SetActive(false);
        if (flag)
        {
            // Scaled by deltaTime, this is a single one-frame step of about 3 × deltaTime units.
            Button.transform.Translate(Vector3.down * 3 * Time.deltaTime);
            flag = false;
            presser.SetActive(false);
            SoundEffect.PlayOneShot(ButtonClicked);
        }
    }
}
