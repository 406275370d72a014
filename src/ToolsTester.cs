/*
 * Lets the player pick up a tool while standing in its trigger and pressing the action button, by
 * turning off the tool's box collider, parenting it to the player and setting its scale to half
 * size.
 */
using UnityEngine;

public class ToolsTester : MonoBehaviour
{
    public bool IsEntering=false;
    public bool IsPicked=false;
    public ActionButtonDown Actionbutton;
    public UnityStandardAssets._2D.PlatformerCharacter2D PC2D;
    public GameObject Player;
    public GameObject Tool;
    /// <summary>
    /// Starts true and is only ever set false, so the else branch clears IsPicked at most once;
    /// after a pickup, IsPicked stays true.
    /// </summary>
    bool flag = true;

    void OnTriggerStay2D(Collider2D other)
    {
        IsEntering = true;
        PC2D.JumpBug = false;
    }
    void OnTriggerExit2D(Collider2D other)
    {
        IsEntering = false;
    }
    private void Update()
    {
        if (IsEntering && Actionbutton.IsActionButtonDown)
        {
            Tool.GetComponent<BoxCollider2D>().enabled = false;
            Tool.transform.parent = Player.transform;
            IsPicked = true;
            flag=false;
            Tool.transform.localScale = new Vector3(0.5f,0.5f,1);
        }
        else
        {
            if (flag)
            {
                flag = false;
                IsPicked = false;
            }
            
        }
    }
}
