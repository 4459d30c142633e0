/*
 * Destroys its own object once four seconds of frame time have passed.
 */
using UnityEngine;

public class WallHole : MonoBehaviour {
 	float time = 0.0f;
	void Update () {
		if(time < 4.0f)
		{
			time += Time.deltaTime;
			if(time >= 4.0f)
			{
				Destroy(gameObject);
			}
		}

	}
}
