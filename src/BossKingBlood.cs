/*
 * A component with no members of its own, so it adds nothing but its presence on the object that
 * carries it.
 */
using UnityEngine;

public class BossKingBlood : MonoBehaviour {
}
