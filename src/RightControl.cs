/*
 * Touch look control that drives the horizontal and vetical axes from per-frame finger movement. A
 * touch that begins right of the left 40% and outside the fire button's rectangle claims control.
 * While aiming, it must also start left of a limit derived from UI x 320. Moves set the axes to
 * delta times sensitivity, a still finger zeroes them and lifting releases control. SetSensitivity
 * scales the Start values and BackSensitivity restores them.
 */
using UnityEngine;

public class RightControl : MonoBehaviour {
	
	private float scaleH;
	private float scaleV;
	
	private Vector3 tempPos;
	private Vector3 pos = Vector3.zero;
	
	private int screenWidth;
	private int count;
	private int fingerID;
	private bool beginTouch;
	private Touch theTouch;
	
	private Vector2 deltaP;
	
	public InputItem horizontal;
	public InputItem vetical;
	
	private float sensitivityH = 0.04f;
	private float sensitivityV = 0.015f;
	
	private float sliderValue = 0.5f;
	
	private float offsetTotal = 0;
	private int nowLevel;
	private bool showGuide = false;
	
	public bool isAiming;
	private float oldSensitivityH;
	private float oldSensitivityV;
	private int nearToFarNguiPos = 320;
	
	public Transform fireButton;
	private int fireButtonWidth = 34;
	private int ftop;
	private int fbottom;
	private int fleft;
	private int fright;
	void Start () {
		if(MyDefine.anice){
			sliderValue = PlayerPrefs.GetFloat("RValue", 0.5f);
			if(sliderValue - 0.5f > 0.01f){
				// With the same dead band, 1.0 gives H 0.08 and V 0.03, and 0.0 gives H 0.02 and V
				// 0.0075.
				sensitivityH = 0.04f + (sliderValue - 0.5f)*0.08f;
				sensitivityV = 0.015f + (sliderValue - 0.5f)*0.03f;
			}
			else if(sliderValue - 0.5f < -0.01f){
				sensitivityH = 0.04f - (0.5f - sliderValue)*0.04f;
				sensitivityV = 0.015f - (0.5f - sliderValue)*0.015f;
			}
		
			scaleH = 800f / Screen.width;
			scaleV = 480f / Screen.height;
			
			screenWidth = (int)(Screen.width * 0.4f);
		}else{
			// screenWidth 0 lets any x qualify as the right zone.
			screenWidth = 0;
		}
		nowLevel = MyDefine.nowLevel;
		if(nowLevel == 1 && PlayerPrefs.GetInt("showGuide", 1) == 1){
			showGuide = true;
		}
		// Converts UI x 320 to pixels: 720 on an 800-wide screen and 1440 on a 1600-wide screen.
		nearToFarNguiPos = (int)((nearToFarNguiPos + 400) / scaleH);
		oldSensitivityH = sensitivityH;
		oldSensitivityV = sensitivityV;
		
		// Fire button rectangle in pixels, from its UI centre ±34 units. Touches starting inside
		// it are not claimed here.
		ftop = (int)((fireButton.localPosition.y + fireButtonWidth+240) / scaleV);
		fbottom = (int)((fireButton.localPosition.y - fireButtonWidth+240) / scaleV);
		fleft = (int)((fireButton.localPosition.x - fireButtonWidth+400) / scaleH);
		fright = (int)((fireButton.localPosition.x + fireButtonWidth+400) / scaleH);
	}
	
	public void SetSensitivity(float times){
		sensitivityH = oldSensitivityH*times;
		sensitivityV = oldSensitivityV*times;
	}
	public void BackSensitivity(){
		sensitivityH = oldSensitivityH;
		sensitivityV = oldSensitivityV;
	}
	
	void Update () {
		if(MyDefine.isStoped){
			return;
		}
		count = Input.touchCount;
		if(!beginTouch){
			for(int i = 0; i < count; i++)
			{
				theTouch = Input.touches[i];
				pos = theTouch.position;

				if(pos.x > screenWidth && theTouch.phase == TouchPhase.Began){
					if(pos.x > fright || pos.x < fleft || pos.y > ftop || pos.y<fbottom){
						if(isAiming){
							if(pos.x < nearToFarNguiPos){
								beginTouch = true;
								fingerID = theTouch.fingerId;
							}
						}else{
							beginTouch = true;
							fingerID = theTouch.fingerId;
						}
					}
				}
				
			}
			
		}else{
			for(int i = 0; i < count; i++)
			{
				theTouch = Input.touches[i];
				if(theTouch.fingerId == fingerID){
					if(theTouch.phase == TouchPhase.Moved){
						deltaP = theTouch.deltaPosition;
						
						horizontal.axis = deltaP.x * sensitivityH;
						vetical.axis = deltaP.y * sensitivityV;
						
						if(showGuide){
							offsetTotal += Mathf.Abs(horizontal.axis);
							offsetTotal += Mathf.Abs(vetical.axis);
							// This sums scaled axis values; at the default H of 0.04, about 138
							// pixels of horizontal drag dismiss the right hint.
							if(offsetTotal > 5.5f){
								GameObject.FindGameObjectWithTag("Guide").GetComponent<Guide>().DeleteRight();
								showGuide = false;
							}
						}
					}
					else if(theTouch.phase == TouchPhase.Ended || theTouch.phase == TouchPhase.Canceled){
						beginTouch = false;
						horizontal.axis = 0;
						vetical.axis = 0;
					}else if(theTouch.phase == TouchPhase.Stationary){
						horizontal.axis = 0f;
						vetical.axis = 0f;
					}
				}
			}
		}
	}
}
