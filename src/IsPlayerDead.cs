/*
 * An empty behaviour; the engine finds no Start or Update to call.
 */
using UnityEngine;

public class IsPlayerDead : MonoBehaviour
{
}
