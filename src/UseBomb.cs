/*
 * Toggles between the bomb and the previous gun while bombs are stored. One click remembers the
 * current weapon and selects weapon 2, and the next click restores the remembered weapon.
 */
using UnityEngine;

public class UseBomb : MonoBehaviour {
	
	private bool isUsingBomb = false;
	private int oldGunID = -1;
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
		gameObject.transform.FindChild("BombNum").GetComponent<UILabel>().text = PlayerPrefs.GetInt("bombnum", 0) + string.Empty;
	}
	
	void OnClick(){
		if(PlayerPrefs.GetInt("bombnum", 0) <= 0){
			return;
		}
		// If another weapon was picked since, the toggle resets so this click selects the bomb
		// again.
		if(PlayerWeapons.PW.selectedWeapon != 2){
			isUsingBomb = false;
		}
		if(!isUsingBomb){
			oldGunID = PlayerWeapons.PW.selectedWeapon;
			PlayerWeapons.PW.selectedWeapon = 2;//disable all gun
			PlayerWeapons.PW.SelectWeapon(2);//active thr bomb
		}else{
			PlayerWeapons.PW.selectedWeapon = oldGunID;
			PlayerWeapons.PW.SelectWeapon(oldGunID);
		}
		isUsingBomb = !isUsingBomb;
	}	
}
