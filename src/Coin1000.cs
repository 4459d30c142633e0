/*
 * Floats a coin label up and back. theStart shows the label and sets a flag, and Update then
 * raises it each frame until it passes y 200. At that point it hides the label, snaps it back down
 * to y -255 and refreshes the coin total label from the saved money value.
 */
using UnityEngine;

public class Coin1000 : MonoBehaviour {
    UILabel coinNum;
    Transform mTransform;
    bool thestart;
	// Use this for initialization
	void Start () {
        coinNum = GameObject.Find("LabelCoin").GetComponent<UILabel>();
       mTransform=this.gameObject.transform;
	}

    // Update is called once per frame
    void Update()
    {
        if (thestart)
        {
            if (mTransform.localPosition.y < 200)
            {
                // The label rises 130 units per second, scaled by frame time, while x stays pinned
                // at -258; from -255 it needs about 3.5 seconds to pass 200.
                mTransform.localPosition = new Vector3(-258, mTransform.localPosition.y + 130 * Time.deltaTime, 0);
            }
            else
            {
                this.gameObject.GetComponent<UILabel>().enabled = false;
                mTransform.localPosition = new Vector3(-258, -255, 0);
                coinNum.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("money", 0);
                thestart = false;
            }
        }
    }
    public void theStart() 
    {
        this.gameObject.GetComponent<UILabel>().enabled = true;
        thestart = true;
    }
}
