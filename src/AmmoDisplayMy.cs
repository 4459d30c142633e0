/*
 * Seeds a gun's loaded and reserve ammo on start and mirrors them into two scene labels while the
 * weapon is shown. Start finds the labels and the GunScript on this object, then SetBulletNum
 * fills ammoLeft and clips by the object's name, reading stored counts from PlayerPrefs for some
 * weapons. The display flag is set by SelectWeapon and cleared by DeselectWeapon, and it gates the
 * label writes.
 */
using UnityEngine;

public class AmmoDisplayMy : MonoBehaviour
{	
     private GunScript gunScript;
     private bool display;
     private UILabel ammo;
     private UILabel clip;
	 private bool isBomb = false;
	 public UILabel leftLabel;
	 public MyAim myAim;
     void Start()
     { 
          ammo = GameObject.Find("ThisClipNum").GetComponent<UILabel>();
          clip = GameObject.Find("TotalNum").GetComponent<UILabel>();
          gunScript = gameObject.GetComponent<GunScript>();
		  gameObject.GetComponent<AudioSource>().volume = MyDefine.volumn;
		  
		  if(gameObject.name == "Bomb"){
			  isBomb = true;
		  }
		  SetBulletNum();
     }
	 private void SetBulletNum(){
		if(gameObject.name == "Deagle"){
			gunScript.clips = 100;
			gunScript.ammoLeft = 20;
		}else if(gameObject.name == "AWP"){
			gunScript.clips = 5;
			gunScript.ammoLeft = 5;
		}else if(gameObject.name == "Bomb"){
			gunScript.clips = 0;
			gunScript.ammoLeft = PlayerPrefs.GetInt("bombnum", 0);
			gunScript.nameBulletNum = "bombnum";
			gunScript.nendToCount = true;
		}else{
			int num = 0;
			if(gameObject.name == "M4A1"){
				num = PlayerPrefs.GetInt("M4A1num", 0);
				gunScript.nameBulletNum = "M4A1num";
				gunScript.nendToCount = true;
			}else if(gameObject.name == "AW50"){
				num = PlayerPrefs.GetInt("AW50num", 0);
				gunScript.nameBulletNum = "AW50num";
				gunScript.nendToCount = true;
			}else if(gameObject.name == "AS50"){
				num = PlayerPrefs.GetInt("AS50num", 0);
				gunScript.nameBulletNum = "AS50num";
				gunScript.nendToCount = true;
			}else if(gameObject.name == "Bomb"){
				num = PlayerPrefs.GetInt("bombnum", 0);
				gunScript.nameBulletNum = "bombnum";
				gunScript.nendToCount = true;
			}
			
			// Splits a stored total into one loaded clip plus reserve rounds. With ammoPerClip 30
			// and 75 stored, this gives ammoLeft 30 and clips 45. With 12 stored, it gives 12 and
			// 0. An unmatched name leaves num at 0.
			int per = gunScript.ammoPerClip;
			if(num >= per){
				gunScript.ammoLeft = per;
				gunScript.clips = num - per;
			}else{
				gunScript.ammoLeft = num;
				gunScript.clips = 0;
			}
		}
		UpdateAmmo();
	 }
	 
	 void SelectWeapon()
	 {
		  display = true;
	 }
	 
	 void DeselectWeapon()
	 {
	      display = false;
		  
		  if(ammo != null && clip != null){
		      ammo.text = string.Empty;
		      clip.text = string.Empty;
		  }
	 }

     void UpdateAmmo()
     {
	      // Only the loaded count is written here; UpdateClips writes the reserve label.
	      if(display && ammo != null){	
                ammo.text = gunScript.ammoLeft + string.Empty;
		      }
			if(myAim != null){
				myAim.ShowHandAndGun();
			}
            
			// The bomb's side label shows the stored bomb count. The bomb mesh is hidden once both
			// counts reach 0.
			if(isBomb){
				leftLabel.text = PlayerPrefs.GetInt("bombnum", 0) + string.Empty;
				if(gunScript.ammoLeft == 0 && gunScript.clips == 0){
					gameObject.transform.FindChild("AimObject").FindChild("Bomb").FindChild("Bomb").GetComponent<SkinnedMeshRenderer>().enabled = false;
				}
			}
      }
	  
	  
     void UpdateClips()
     {
	      if(display && clip != null){
                clip.text = "/" + gunScript.clips;
		      }
      }
      
      /// <summary>
      /// Buy calls this after a purchase to add reserve rounds and refresh the label.
      /// </summary>
      public void AddClips(int n)
      {
      	gunScript.clips += n;
       	UpdateClips();
      } 
	  public int GetClips(){
		  return gunScript.clips;
	  }
}
