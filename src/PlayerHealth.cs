/*
 * Starts health at 100 and lowers it by each damage amount, clamping it at 0. Each hit updates
 * Level's life bar, and reaching 0 ends the game.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	int health = 100;

	public void ApplyDamage(int damage){
		health -= damage;
		if(health < 0){
			health = 0;
		}
		Level.theLevel.SetLifeBar(health);
		if(health == 0){
			Level.theLevel.GameOver();
		}
	}

	void SetHealth(int h){
		health = h;
	}
}
