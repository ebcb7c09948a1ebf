using UnityEngine;
using System.Collections.Generic; //imports Lists

/// <summary>
/// Builds a level as a random walk of tiles, encloses the walked area with walls, then puts the
/// exit, hearts, key and enemies on tiles.
/// </summary>
public class LevelGenerator : MonoBehaviour {

	//creates tiles
	public GameObject[] tiles;
	public GameObject wall;
	public GameObject exit;
	public GameObject health;
	public GameObject key;
	public GameObject enemy;
	public List<Vector3> createdTiles;
	public List<GameObject> exitTiles;
	public List<GameObject> healthSprite;
	public List<GameObject> enemySprite;
	public List<GameObject> keySprite;
	/// <summary>
	/// The large starting values mean the first tile always becomes the minimum; maxX and maxY
	/// start at 0 and only rise.
	/// </summary>
	public float minY = 100000000;
	public float minX = 100000000;
	public int tileAmount;
	public int tileSize;
	public int spawn;
	public int i;
	public float chanceUp, chanceRight, chanceDown;
	public float maxY, maxX, xAmount, yAmount;
	public float extraWallX, extraWallY;
	// Use this for initialization
	void Start () {

		GenerateLevel ();
	
	}
	void GenerateLevel() {
		//loops for how many tiles are wanted i the inspector by the tileAmount variable
		for (int x = 0; x < tileAmount; x++) {
			float ranDir = Random.Range (0f, 1f);
			int tileIndex = Random.Range (0, tiles.Length);
			CreateTile(tileIndex);
			CallMoveGen(ranDir);
			
			// The walls are built once, after the last tile, while the walk's final bounds are
			// known.
			if(x == tileAmount - 1) {
				Finish();
			}
		}
		// These run after the loop, so every list holds all of the tiles made.
		ExitTile ();
		HealthSpawn ();
		KeySpawn ();
		EnemyObjectSpawn ();
	}
	
	void CreateTile(int tileIndex) {
		//makes sure that the coordinates haven't already been checked
		if (!createdTiles.Contains (this.transform.position)) {
			//instantiate a tile, and
			GameObject content = Instantiate (tiles [tileIndex],	//this is refering to the ARRAY of tiles, which contains all the tiles.
			                                  transform.position, 	//gets the coordinates at the current tile
			                                  transform.rotation)	//keeps the same rotation
				as GameObject;
			createdTiles.Add (content.transform.position);// adds the current tiles coordinates to a pixel map
			exitTiles.Add (content); //list of all tiles created, used for the Exit sprite
			healthSprite.Add (content); //list of the total number of tiles created, for the HealthSprite
			keySprite.Add (content); //list of the tile created for the Key sprite
			enemySprite.Add (content); //list of tiles created, but for the enemies
		}else{	
			// A repeated spot gets no tile; raising tileAmount makes the loop run again, so the
			// level ends up with tileAmount unique tiles.
			tileAmount ++;
		}
	}
	void ExitTile() { //creates the exit tile
		// The int Range leaves out its top value, so any tile up to the last can be picked.
		i = Random.Range(0,exitTiles.Count); //picks a random tile for the exit to spawn on
		Instantiate (exit, new Vector3(exitTiles [i].transform.position.x, exitTiles [i].transform.position.y, 0), Quaternion.identity);
		// The exit takes the place of this tile, but the tile still sits in the other lists, so
		// hearts, the key or enemies can be placed on the exit.
		Destroy (exitTiles [i]); // destorys the tile that is being replaced by the exit tile
	}
	void HealthSpawn() { //spawns the health in the world
		// Each heart is picked on its own, so two can land on the same tile.
		int healthCount  = Random.Range(0,healthSprite.Count); // the int Range leaves out the count, so the index stays inside the list.
		int healthCount2 = Random.Range(0,healthSprite.Count);// sets a random point on the tile map for the sprite to spawn
		int healthCount3 = Random.Range(0,healthSprite.Count);
		int healthCount4 = Random.Range(0,healthSprite.Count);
		
		Instantiate(health, new Vector3(healthSprite[healthCount].transform.position.x, healthSprite[healthCount].transform.position.y, 0), 
						    Quaternion.identity);

		Instantiate(health, new Vector3(healthSprite[healthCount2].transform.position.x, healthSprite[healthCount2].transform.position.y, 0), 
		                    Quaternion.identity);
		Instantiate(health, new Vector3(healthSprite[healthCount3].transform.position.x, healthSprite[healthCount3].transform.position.y, 0), 
		                    Quaternion.identity);
		Instantiate(health, new Vector3(healthSprite[healthCount4].transform.position.x, healthSprite[healthCount4].transform.position.y, 0), 
		            	    Quaternion.identity);


		

	}
	void KeySpawn() { 
		//spawns the key in a random spot in the world. 

		int keyCount  = Random.Range(0,keySprite.Count);
		
		Instantiate(key, new Vector3(keySprite[keyCount].transform.position.x, keySprite[keyCount].transform.position.y, 0), 
					 Quaternion.identity);

	}
	void EnemyObjectSpawn() {
		int enemyCount  = Random.Range(0,enemySprite.Count);
		int enemyCount2 = Random.Range(0,enemySprite.Count);
		int enemyCount3 = Random.Range(0,enemySprite.Count);
		int enemyCount4 = Random.Range(0,enemySprite.Count);
		
		// Reads positions from healthSprite; this works because all four lists get the same tiles
		// in the same order.
		Instantiate(enemy, new Vector3(healthSprite[enemyCount].transform.position.x, healthSprite[enemyCount].transform.position.y, 0), 
		            Quaternion.identity);
		
		Instantiate(enemy, new Vector3(healthSprite[enemyCount2].transform.position.x, healthSprite[enemyCount2].transform.position.y, 0), 
		            Quaternion.identity);
		Instantiate(enemy, new Vector3(healthSprite[enemyCount3].transform.position.x, healthSprite[enemyCount3].transform.position.y, 0), 
		            Quaternion.identity);
		Instantiate(enemy, new Vector3(healthSprite[enemyCount4].transform.position.x, healthSprite[enemyCount4].transform.position.y, 0), 
		            Quaternion.identity);
	}
	void CallMoveGen (float ranDir) {
		// The thresholds are checked in order, so they must rise: chanceUp < chanceRight <
		// chanceDown; anything above chanceDown moves left.
		if (ranDir < chanceUp) {
			MoveGen (0);
		
		
		} else if (ranDir < chanceRight){
			MoveGen (1);
		} else if (ranDir < chanceDown){
			 MoveGen (2);
		} else {
			MoveGen (3);
		}
	
	}
	
	//generates the path of the map, tells it to move in a certain direction
	void MoveGen(int dir) {
		switch(dir) {
		case 0: //when zero, go up , when 1 go right, when 2 go down, when 3 go left
			// Each step moves one tile, so every tile lands on a grid of tileSize.
			transform.position = new Vector3(transform.position.x, transform.position.y + tileSize, 0); //tileSize is a variable for the 
			break;																						 //size of a tile
		case 1:
			transform.position = new Vector3(transform.position.x + tileSize, transform.position.y, 0);
			break;
		case 2:
			transform.position = new Vector3(transform.position.x, transform.position.y - tileSize, 0);
			break;
		case 3:
			transform.position = new Vector3(transform.position.x - tileSize, transform.position.y, 0);
			break;
		}
	}
	void Finish () {
		CreateWallValue();
		CreateWall();
	}
	void CreateWallValue() {
		for(int i = 0; i < createdTiles.Count; i ++) {
			if (createdTiles [i].y < minY) {
				minY = createdTiles [i].y;
			}
			if (createdTiles [i].y > maxY) {
				maxY = createdTiles [i].y;
			}
			if (createdTiles [i].x < minX) {
				minX = createdTiles [i].x;
			}
			if (createdTiles [i].x > maxX) {
				maxX = createdTiles[i].x;
			}
			// This is set on every pass but only the last one counts. Example: x from 0 to 40 with
			// tileSize 10 and extraWallX 4 gives 9 columns, from -20 to 60.
			xAmount = (maxX - minX) / tileSize + extraWallX + 1;
			yAmount = (maxY - minY) / tileSize + extraWallY + 1;
		}
	}
	void CreateWall() {
		//loops through for amount of x values and y values 
		for(int i = 0; i < xAmount; i ++) {
			for(int j = 0; j < yAmount; j ++) {
				// The grid starts half the extra margin before the minimum, so the padding is
				// split evenly on both sides; a wall goes on every grid cell without a tile.
				if (!createdTiles.Contains(new Vector3(minX - (extraWallX * tileSize) / 2 + i * tileSize,
				                                       minY - (extraWallY * tileSize) / 2 + j * tileSize))) {
					Instantiate(wall, new Vector3(minX - (extraWallX * tileSize) / 2 + i * tileSize,
					                              minY - (extraWallY * tileSize) / 2 + j * tileSize), 
					            transform.rotation);
				}
			}
		}
	}
}
