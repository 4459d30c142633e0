// Stand-in for the NGUI widgets that the scripts read and set. NGUI's own event code (clicks,
// slider drags) is the host's part and is not here.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
}

public class UIButtonSound : MonoBehaviour
{
	public float volume = 1;
}
