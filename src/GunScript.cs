/*
 * A data holder: clip and ammo counts, a string and a flag.
 */
using UnityEngine;

public class GunScript : MonoBehaviour {
	public int clips;
	public int ammoLeft;
	public int ammoPerClip;
	public string nameBulletNum;
	public bool nendToCount;
}
