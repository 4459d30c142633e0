/*
 * Virtual movement stick on the touch screen. A touch that begins in the left 40% and below the
 * top sixth claims the stick, and the sprite is shown there in an 800×480 UI space. While that
 * finger moves, its offset from the start is clamped to 48 units per axis, moves the sprite and
 * drives the horizontal and vetical axes. Lifting the finger hides the sprite and zeroes both
 * axes.
 */
using UnityEngine;

public class LeftControl : MonoBehaviour
{
	private float scaleH;
	private float scaleV;
	
	private float offH;
	private float offV;
	
	private Vector3 tempPos;
	private Vector3 pos;
	
	private int screenWidth;
	private int count;
	private int fingerID;
	private bool beginTouch;
	private Touch theTouch;
	
	private Transform theLeftButtonTransform;
	private UISprite theButtonSprite;
	
	private float top;
	
	private Vector3 beginNguiPos = Vector3.zero;
	
	private float sliderValue;
	private float sensitivityH = 0.1f;
	private float sensitivityV = 0.1f;
	
	public InputItem horizontal;
	public InputItem vetical;
	private int buttonMaxOffset = 48;

	private float offsetTotal = 0;
	private int nowLevel;
	private bool showGuide = false;
	
	void Start () 
	{	
		if(MyDefine.anice){
			sliderValue = PlayerPrefs.GetFloat("LValue", 0.5f);
			// The saved slider has a ±0.01 dead band around 0.5. A value of 1.0 gives 0.1 +
			// 0.5×0.2 = 0.2, and 0.0 gives 0.1 − 0.5×0.1 = 0.05.
			if(sliderValue - 0.5f > 0.01f){
				sensitivityH = 0.1f + (sliderValue - 0.5f)*0.2f;
			}
			else if(sliderValue - 0.5f < -0.01f){
				sensitivityH = 0.1f - (0.5f - sliderValue)*0.1f;
			}
			sensitivityV = sensitivityH;
		}else{
			sensitivityV = 0;
			sensitivityH = 0;
		}
		theLeftButtonTransform = GameObject.Find("LeftControl").transform;
		theButtonSprite = theLeftButtonTransform.GetComponent<UISprite>();
		
		// These ratios map pixels into UI units centred on the screen, which is why the −400 and
		// −240 offsets are used below.
		scaleH = 800f / Screen.width;
		scaleV = 480f / Screen.height;
		
		screenWidth = (int)(Screen.width * 0.4f);
		top = Screen.height * 0.83333f;
		
		nowLevel = MyDefine.nowLevel;
		if(nowLevel == 1 && PlayerPrefs.GetInt("showGuide", 1) == 1){
			showGuide = true;
		}
	}
	
	void Update(){
		if(MyDefine.isStoped){
			return;
		}
		count = Input.touchCount;
		if(!beginTouch){
			for(int i = 0; i < count; i++){
			theTouch = Input.touches[i];
				pos = theTouch.position;
				if(pos.x < screenWidth && pos.y < top && theTouch.phase == TouchPhase.Began){
					beginTouch = true;
					fingerID = theTouch.fingerId;
					
					// For example, on a 1600×960 screen, a touch at (200, 480) lands at (−300, 0).
					pos.y = -240 + pos.y * scaleV;
					pos.x = -400 + pos.x * scaleH;
					pos.z = theLeftButtonTransform.position.z;
					theLeftButtonTransform.localPosition = pos;
					
					theButtonSprite.enabled = true;
					beginNguiPos = pos;
				}
			}
		}else{
			for(int i = 0; i < count; i++){
			theTouch = Input.touches[i];
				pos = theTouch.position;
				if(theTouch.fingerId == fingerID){
					// Moves outside the zone are ignored, so the last offset and axes are held.
					if(pos.x < screenWidth && pos.y < top && theTouch.phase == TouchPhase.Moved){
						offH = -400 + pos.x * scaleH - beginNguiPos.x;
						if(offH > buttonMaxOffset){
							offH = buttonMaxOffset;
						}
						else if(offH < -buttonMaxOffset){
							offH = -buttonMaxOffset;
						}
						
						offV = -240 + pos.y * scaleV - beginNguiPos.y;
						if(offV > buttonMaxOffset){
							offV = buttonMaxOffset;
						}
						else if(offV < -buttonMaxOffset){
							offV = -buttonMaxOffset;
						}
						
						// On the first-level guide, absolute offsets summed past 1800 dismiss the
						// left hint. At full deflection this takes about 19 frames.
						if(showGuide){
							offsetTotal += Mathf.Abs(offH);
							offsetTotal += Mathf.Abs(offV);
							if(offsetTotal > 1800){
								GameObject.FindGameObjectWithTag("Guide").GetComponent<Guide>().DeleteLeft();
								showGuide = false;
							}
						}
						
						theLeftButtonTransform.localPosition = beginNguiPos + new Vector3(offH,offV,0);
						horizontal.axis = offH * sensitivityH;
						vetical.axis = offV * sensitivityV;
					}
					// End and cancel are honoured anywhere, so the stick releases even outside the
					// zone.
					if(theTouch.phase == TouchPhase.Ended || theTouch.phase == TouchPhase.Canceled){
						beginTouch = false;
						theButtonSprite.enabled = false;
						horizontal.axis = 0;
						vetical.axis = 0;
					}
				}
			}
		}
	}
}
