/*
 * Has no members; the example and tests read only its enabled flag.
 */
using UnityEngine;

public class BullMove : MonoBehaviour
{
}
