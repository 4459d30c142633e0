/*
 * A data holder: an axis value and three flags, with no behaviour.
 */
using UnityEngine;

public class InputItem : MonoBehaviour {
	public float axis;
	public bool up;
	public bool down;
	public bool got;
}
