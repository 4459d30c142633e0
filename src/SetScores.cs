/*
 * Fills each result-screen score label from Level's counters, chosen by object name.
 */
using UnityEngine;

public class SetScores : MonoBehaviour {

	void Start () {
		if(gameObject.name == "HeadScore"){
			gameObject.GetComponent<UILabel>().text = Level.theLevel.headShootNum + " X 150";
		}else if(gameObject.name == "KillScore"){
			gameObject.GetComponent<UILabel>().text = Level.theLevel.usalKillNum + " X 100";
		}else if(gameObject.name == "TimeScore"){
			gameObject.GetComponent<UILabel>().text = Level.theLevel.secondsLeft + " X 10 ";
		}else if(gameObject.name == "TotalScore"){
			// Weights match the rows: 2 lives, 30 s, 1 headshot and 3 kills give 10 + 300 + 150 +
			// 300 = 760.
			gameObject.GetComponent<UILabel>().text = (Level.theLevel.lifeLeft*5 + Level.theLevel.secondsLeft * 10 + Level.theLevel.headShootNum*150 + Level.theLevel.usalKillNum*100) + string.Empty;
		}else if(gameObject.name == "LifeScore"){
			gameObject.GetComponent<UILabel>().text = Level.theLevel.lifeLeft + " X 5 ";
		}
	}
}
