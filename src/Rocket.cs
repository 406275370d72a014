/*
 * Once the tool tester reports a pickup, the player's jump force is set to 2000 and max speed to
 * 2, and both are rewritten every frame.
 */
using UnityEngine;

public class Rocket : MonoBehaviour
{
    public ToolsTester toolsTester;
    public UnityStandardAssets._2D.PlatformerCharacter2D playerController;
    void Start()
    {
        
    }

    void Update()
    {
        if (toolsTester.IsPicked)
        {
            playerController.m_JumpForce = 2000;
            playerController.m_MaxSpeed = 2;
        }
    }
}
