/*
 * Keeps one public number, posID, which SetPos or other code can set.
 */
using UnityEngine;

public class EnemyWall : MonoBehaviour {
	public int posID;

	public void SetPos(int id){
		posID = id;
	}
}
