/*
 * Keeps its latest instance in a static field. On Start and on each SelectWeapon call, it sends
 * DeselectWeapon to every other weapon. The chosen weapon then gets SelectWeapon, UpdateAmmo and
 * UpdateClips, and MyAim is told its name.
 */
using UnityEngine;

public class PlayerWeapons : MonoBehaviour {
	public static PlayerWeapons PW;
	public static float fieldOfView = 60;
	public GameObject[] weapons;
	public int selectedWeapon;
	public MyAim myAim;

	void Awake(){
		PW = this;
	}

	void Start(){
		SelectWeapon(selectedWeapon);
	}

	public void SelectWeapon(int index){
		selectedWeapon = index;
		for(int i = 0; i < weapons.Length; i++){
			if(i != index){
				weapons[i].SendMessage("DeselectWeapon");
			}
		}
		weapons[index].SendMessage("SelectWeapon");
		weapons[index].SendMessage("UpdateAmmo");
		weapons[index].SendMessage("UpdateClips");
		myAim.SetGun(weapons[index].name);
	}
}
