// Stand-in for Unity's 2D Standard Assets (namespace UnityStandardAssets._2D): the fields that src/
// reads and sets, and nothing more. Moving the character is the engine's physics, which is not here.
using UnityEngine;

namespace UnityStandardAssets._2D
{
    public class PlatformerCharacter2D : MonoBehaviour
    {
        public bool m_Grounded;
        public float m_JumpForce;
        public float m_MaxSpeed;
        public bool JumpBug;
    }

    public class Platformer2DUserControl : MonoBehaviour
    {
        /// <summary>The walking input: -1 left, 0 still, 1 right.</summary>
        public float h;
    }
}
