/*
 * Runs the scope button for the AWP, AW50 and AS50. SetGun records the gun and enables the button
 * only for those three, and a click then toggles between Aiming and StopAiming. Aiming hides the
 * gun and hand meshes and the listed buttons, shows the zoom slider and reapplies that gun's last
 * slider value. StopAiming restores sensitivity, a 60 degree view and the meshes. OnSliderChange
 * turns a slider value into a field of view and a look sensitivity for the selected gun.
 */
using UnityEngine;

public class MyAim : MonoBehaviour {

	public bool aiming = false;
	bool canAim = false;

	public UISprite nearHigh;
	public UISprite nearLow;
	public UISlider NearToFar;
	public GameObject[] buttonsDisabledWhenAiming;
	public RightControl rightControl;
	public Camera theMainCamera;
	public GameObject wapHand;
	public GameObject wapGun;

	public GameObject aw50Hand;
	public GameObject aw50Gun;
	public GameObject as50Hand;
	public GameObject as50Gun;
	float scaleAwp;
	float scaleAw50;
	float scaleAs50;
	public bool isInAimMode;
	/// <summary>
	/// Matched by exact string; any name other than the three scoped guns, such as the default,
	/// turns aiming off.
	/// </summary>
	string selectedGun = "Deagle";

	/// <summary>
	/// Field of view at slider 0.3 (far) and 1.0 (near) for each gun; a smaller view zooms further.
	/// </summary>
	int awpFar = 45;
	int awpNear = 25;

	int aw50Far = 35;
	int aw50Near = 12;

	int as50Far = 25;
	int as50Near = 5;

	/// <summary>
	/// Slider value last used per gun, so aiming again restores that gun's zoom.
	/// </summary>
	float sliderValueLastAwp = 0.3f;
	float sliderValueLastAW50 = 0.3f;
	float sliderValueLastAS50 = 0.3f;


	float awpStandardSensitivity = 0.5f;
	float aw50StandardSensitivity = 0.4f;
	float as50StandardSensitivity = 0.3f;


	void Awake()
	{
		NearToFar.sliderValue = 0.3f;
	}

	void Start () {
		NearToFar.sliderValue = 0.3f;
		// Degrees per slider unit across the 0.7-wide range from 0.3 to 1.0; AWP: (45 - 25) / 0.7
		// ≈ 28.57.
		scaleAwp = (awpFar - awpNear) / 0.7f;
		scaleAw50 = (aw50Far - aw50Near) / 0.7f;
		scaleAs50 = (as50Far - as50Near) / 0.7f;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick()
	{
		// Clicks are ignored while the game is stopped.
		if(MyDefine.isStoped)
		{
			return;
		}

		isInAimMode = !isInAimMode;
		if(canAim)
		{
			if(aiming)
			{
				StopAiming();
			}
			else
			{
				Aiming();
			}
		}
	}

	void SetFieldOfView(int fieldOfView) {
		PlayerWeapons.fieldOfView = fieldOfView;
		theMainCamera.fieldOfView = fieldOfView;
	}

	public void Aiming()
	{
		if(!canAim)
		{
			return;
		}
		if(aiming)
		{
			return;
		}
		aiming = true;
		NearToFar.gameObject.SetActive(true);
		rightControl.isAiming = true;
		for(int i = 0;i<buttonsDisabledWhenAiming.Length;i++)
		{
			buttonsDisabledWhenAiming[i].gameObject.SetActive(false);
		}
		if(selectedGun == "AWP")
		{
			// The AWP shows the nearLow overlay; the other two use nearHigh.
			nearLow.enabled = true;
			OnSliderChange(sliderValueLastAwp);
			NearToFar.sliderValue = sliderValueLastAwp;
			wapGun.GetComponent<SkinnedMeshRenderer>().enabled = false;
			wapHand.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}
		else if(selectedGun == "AW50")
		{
			nearHigh.enabled = true;
			NearToFar.sliderValue = sliderValueLastAW50;
			OnSliderChange(sliderValueLastAW50);
			aw50Hand.GetComponent<SkinnedMeshRenderer>().enabled = false;
			aw50Gun.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}
		else if(selectedGun == "AS50")
		{
			nearHigh.enabled = true;
			NearToFar.sliderValue = sliderValueLastAS50;
			OnSliderChange(sliderValueLastAS50);
			as50Gun.GetComponent<SkinnedMeshRenderer>().enabled = false;
			as50Hand.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}

	}

	public void ShowHandAndGun()
	{
		if(selectedGun == "AS50")
		{
			as50Gun.GetComponent<SkinnedMeshRenderer>().enabled = true;
			as50Hand.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
		else if(selectedGun == "AW50")
		{
			aw50Hand.GetComponent<SkinnedMeshRenderer>().enabled = true;
			aw50Gun.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
		else if(selectedGun == "AWP")
		{
			wapGun.GetComponent<SkinnedMeshRenderer>().enabled = true;
			wapHand.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
	
	}

	public void StopAiming()
	{
		if(!canAim)
		{
			return;
		}
		if(!aiming)
		{
			return;
		}
		rightControl.BackSensitivity();
		NearToFar.gameObject.SetActive(false);
		rightControl.isAiming = false;
		for(int i = 0;i<buttonsDisabledWhenAiming.Length;i++)
		{
			buttonsDisabledWhenAiming[i].gameObject.SetActive(true);
		}
		if(selectedGun == "AWP")
		{
			nearLow.enabled = false;
			// 60 is also the view OnSliderChange falls back to for an unscoped gun.
			SetFieldOfView(60);
			wapGun.GetComponent<SkinnedMeshRenderer>().enabled = true;
			wapHand.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
		else if(selectedGun == "AW50")
		{
			nearHigh.enabled = false;
			SetFieldOfView(60);
			aw50Hand.GetComponent<SkinnedMeshRenderer>().enabled = true;
			aw50Gun.GetComponent<SkinnedMeshRenderer>().enabled = true;

		}
		else if(selectedGun == "AS50")
		{
			nearHigh.enabled = false;
			SetFieldOfView(60);
			as50Gun.GetComponent<SkinnedMeshRenderer>().enabled = true;
			as50Hand.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
		aiming = false;
	}

	public void SetGun(string name)
	{
		selectedGun = name;
		if(selectedGun == "AWP" || selectedGun == "AW50" || selectedGun == "AS50")
		{
			canAim = true;
		}
		else
		{
			canAim = false;
		}
		if(canAim)
		{
			// Without the collider the button receives no clicks, and its background sprite is
			// hidden along with it.
			gameObject.GetComponent<BoxCollider>().enabled = true;
			gameObject.transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
		}
		else
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
		}
	}

	public void OnSliderChange(float value)
	{
		// Values above 0.999 are ignored, keeping the previous zoom and sensitivity.
		if(value > 0.999f)
		{
			return;
		}
		float fieldOfView = 60f;
		float standard = 0.5f;
		if(selectedGun == "AWP")
		{
			// AWP at 0.65: 45 - 28.57 × 0.35 = 35 degrees, sensitivity 0.5 × (1.3 - 0.65) = 0.325;
			// values under 0.3 widen past the far view.
			fieldOfView = awpFar - scaleAwp * (value - 0.3f);
			sliderValueLastAwp = value;
			standard = awpStandardSensitivity;
			rightControl.SetSensitivity(standard * (1.3f - value));
		}
		else if(selectedGun == "AW50")
		{
			fieldOfView = aw50Far - scaleAw50 * (value - 0.3f);
			sliderValueLastAW50 = value;
			standard = aw50StandardSensitivity;
			rightControl.SetSensitivity(standard *(1.3f - value));
		}
		else if(selectedGun == "AS50")
		{
			fieldOfView = as50Far - scaleAs50 * (value - 0.3f);
			sliderValueLastAS50 = value;
			standard = as50StandardSensitivity;
			// AS50 uses 1.2 instead of 1.3, so at 0.3 it gets 0.3 × 0.9 = 0.27.
			rightControl.SetSensitivity(standard * (1.2f - value));
		}
		// The cast truncates, so the AWP's 25.03 at slider 0.999 becomes 25.
		SetFieldOfView((int)fieldOfView);
	}

}
