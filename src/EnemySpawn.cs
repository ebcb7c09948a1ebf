using UnityEngine;
using System.Collections;

public class EnemySpawn : MonoBehaviour {
	
	public bool isSpawning;
	public float minimumTime;
	public float maximumTime;
	public GameObject[] enemies;
	
	void Update () {

		// The flag keeps only one spawn coroutine waiting at any time.
		if (!isSpawning) {
				isSpawning = true;
				// The int overload of Random.Range leaves out the top value, so every enemy prefab
				// can be picked.
				int random = Random.Range(0, enemies.Length);
				// The float overload includes both ends; minimumTime should not be above
				// maximumTime.
				StartCoroutine(SpawnEnemy(random, Random.Range(minimumTime, maximumTime)));
			}
		}
	//spawns an enemy at the position of the object this script is attatched to
	IEnumerator SpawnEnemy (int index, float seconds) {
		yield return new WaitForSeconds(seconds);
		Instantiate (enemies [index], transform.position, transform.rotation);
		isSpawning = false;
	}
}
