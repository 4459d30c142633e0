/*
 * Empty component; Start and Update do nothing.
 */
using UnityEngine;

public class BStopLevel : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		
	}
}
