/*
 * Declares a script type that adds no members to MonoBehaviour.
 */
using UnityEngine;

public class MarineTroopHitDownToRun : MonoBehaviour
{
}
