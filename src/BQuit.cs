/*
 * Returns to the SniperWelcome scene on click.
 */
using UnityEngine;



public class BQuit : MonoBehaviour {
	
	void Start () {

	}
	
	void OnClick(){
		Application.LoadLevel( "SniperWelcome" );
	}
}
