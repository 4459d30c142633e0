/*
 * Spawns a named label from a prefab under the UI panel at the screen spot of a world point; Start
 * stores the instance in a static field.
 */
using UnityEngine;

public class ScoreLabel : MonoBehaviour {

	public Transform coinLabel;
	public static ScoreLabel theScoreLabel;
	Transform theLabel;

	Transform thePanel;
	Vector3 labelPosNGUI = Vector3.zero;
	Camera theCamera;

	float screenWidthR;
	float screenHeightR;

	void Start () {
		theScoreLabel = this;
		thePanel = GameObject.Find("Panel").transform;
		theCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		// Ratios into an 800 by 480 layout; Show then subtracts half of it to center the origin,
		// so on 1600 by 960, pixel (1200, 240) becomes (200, -120).
		screenWidthR = 800.0f/Screen.width;
		screenHeightR = 480.0f/Screen.height;
	}
	
	public void Show(Vector3 posToShow,string name)
	{
		labelPosNGUI = theCamera.WorldToScreenPoint(posToShow);
		labelPosNGUI.x =  -400 + labelPosNGUI.x * screenWidthR;
		labelPosNGUI.y =  -240 + labelPosNGUI.y * screenHeightR;
		theLabel = (Transform)Instantiate(coinLabel);
		theLabel.parent = thePanel.transform;
		theLabel.localScale = new Vector3(1,1,1);
		theLabel.localPosition = labelPosNGUI;
		theLabel.gameObject.name = name;
	}
}
