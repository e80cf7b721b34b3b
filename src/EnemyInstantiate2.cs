/*
 * Spawns eight enemy prefabs at scene markers and respawns slots one to six after each one is
 * destroyed, counting how many times each slot has been killed. Update watches each slot's
 * instance; when it becomes null it bumps that slot's static counter and schedules the matching
 * TopEnemyInvoke method four seconds later. On level index 3 a slot retires after its fourth kill,
 * so it spawns four enemies in all. When all six counters reach four, the action camera is
 * enabled, and once those instances are also gone the level is marked clear and Calling runs four
 * seconds later.
 */
using UnityEngine;

public class EnemyInstantiate2 : MonoBehaviour {
	public string Level="level1";
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public bool Check=true;
	/// <summary>
	/// Static, so these kill counts are shared by every instance of this component and outlive a
	/// scene load, which is why Start zeroes them.
	/// </summary>
	static public int counter1;
	static public int counter2;
	static public int counter3;
	static public int counter4;
	static public int counter5;
	static public int counter6;
	static public int counter7;
	static public int counter8;
	/// <summary>
	/// Set once a slot has had its last kill, which stops Update from counting or respawning that
	/// slot again.
	/// </summary>
	public bool isEnemyDied1;
	public bool isEnemyDied2;
	public bool isEnemyDied3;
	public bool isEnemyDied4;
	public bool isEnemyDied5;
	public bool isEnemyDied6;
	public bool isEnemyDied7;
	public bool isEnemyDied8;
	private GameObject enemyIns1;
	private GameObject enemyIns2;
	private GameObject enemyIns3;
	private GameObject enemyIns4;
	private GameObject enemyIns5;
	private GameObject enemyIns6;
	private GameObject enemyIns7;
	private GameObject enemyIns8;
	/// <summary>
	/// True while a slot's enemy is alive; cleared when its death is counted so the same
	/// destruction isn't counted again each frame during the four-second respawn wait.
	/// </summary>
	public bool startInsEnemy1=true;
	public bool startInsEnemy2=true;
	public bool startInsEnemy3=true;
	public bool startInsEnemy4=true;
	public bool startInsEnemy5=true;
	public bool startInsEnemy6=true;
	public bool startInsEnemy7=true;
	public bool startInsEnemy8=true;
	public GameObject actionCam;
	// Use this for initialization
	void  Start (){
		// Logs the value left over from before the reset below.
		Debug.Log (counter1);
		counter1 = 0;
		counter2 = 0;
		counter3 = 0;
		counter4 = 0;
		counter5 = 0;
		counter6 = 0;
		counter7 = 0;
		counter8 = 0;
		// Each enemy spawns at the position of the scene object named for its slot, so an object
		// called Enemy1 through Enemy8 must exist in the scene.
		enemyIns1 = Instantiate (enemy1, GameObject.Find ("Enemy1").transform.position, Quaternion.identity) as GameObject;
		enemyIns2 = Instantiate (enemy2, GameObject.Find ("Enemy2").transform.position, Quaternion.identity) as GameObject;
		enemyIns3 = Instantiate (enemy3, GameObject.Find ("Enemy3").transform.position, Quaternion.identity) as GameObject;
		enemyIns4 = Instantiate (enemy4, GameObject.Find ("Enemy4").transform.position, Quaternion.identity) as GameObject;
		enemyIns5 = Instantiate (enemy5, GameObject.Find ("Enemy5").transform.position, Quaternion.identity) as GameObject;
		enemyIns6 = Instantiate (enemy6, GameObject.Find ("Enemy6").transform.position, Quaternion.identity) as GameObject;
		enemyIns7 = Instantiate (enemy7, GameObject.Find ("Enemy7").transform.position, Quaternion.identity) as GameObject;
		enemyIns8 = Instantiate (enemy8, GameObject.Find ("Enemy8").transform.position, Quaternion.identity) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		// The null test uses Unity's overloaded equality, so an enemy that has been destroyed
		// compares equal to null.
		if (enemyIns1 == null && startInsEnemy1 && !isEnemyDied1) {
			startInsEnemy1 = false;
			counter1++;
			// Trace on level index 3: kills one to three raise the counter to 3 and schedule
			// respawns; the fourth makes it 4, marks the slot dead and schedules nothing.
			if (counter1 == 4 && Application.loadedLevel == 3) isEnemyDied1 = true;
			if (!isEnemyDied1) Invoke ("TopEnemyInvoke1", 4f);
		}
		if (enemyIns2 == null && startInsEnemy2  && !isEnemyDied2) {
			startInsEnemy2 = false;
			counter2++;
			if (counter2 == 4 && Application.loadedLevel == 3) isEnemyDied2 = true;
			if (!isEnemyDied2) Invoke ("TopEnemyInvoke2", 4f);
		}
		if (enemyIns3 == null && startInsEnemy3  && !isEnemyDied3) {
			startInsEnemy3 = false;
			counter3++;
			if (counter3 == 4 && Application.loadedLevel == 3)isEnemyDied3 = true;
			if (!isEnemyDied3) Invoke ("TopEnemyInvoke3", 4f);
		}
		if (enemyIns4 == null && startInsEnemy4  && !isEnemyDied4) {
			startInsEnemy4 = false;
			counter4++;
			if (counter4 == 4 && Application.loadedLevel == 3)isEnemyDied4 = true;
			if (!isEnemyDied4) Invoke ("TopEnemyInvoke4", 4f);
		}
		if (enemyIns5 == null && startInsEnemy5  && !isEnemyDied5) {
			startInsEnemy5 = false;
			counter5++;
			if (counter5 == 4 && Application.loadedLevel == 3)isEnemyDied5 = true;
			if (!isEnemyDied5) Invoke ("TopEnemyInvoke5", 4f);
		}
		if (enemyIns6 == null && startInsEnemy6  && !isEnemyDied6) {
			startInsEnemy6 = false;
			counter6++;
			if (counter6 == 4 && Application.loadedLevel == 3)isEnemyDied6 = true;
			if (!isEnemyDied6) Invoke ("TopEnemyInvoke6", 4f);
		}
		// Enables the action camera once every slot from one to six has been counted as killed
		// four times.
		if (counter1 == 4 && counter2 == 4 && counter3 == 4 && counter4 == 4 && counter5 == 4 && counter6 == 4) {
			actionCam.SetActive (true);
		}
		// Check makes this block run only once; it also needs every tracked enemy to be destroyed,
		// not just counted.
		if (Check && counter1 == 4 && enemyIns1 == null && counter2 == 4 && enemyIns2 == null && counter3 == 4 && enemyIns3 == null && counter4 ==4 && enemyIns4 == null && counter5 == 4 && enemyIns5 == null && counter6 == 4 && enemyIns6 == null) {
			Debug.Log ("LevelClear");
			Check = false;
			// Set to 1 here and reset to 0 by Calling.
			PlayerPrefs.SetInt("clear",1);
			if (Application.loadedLevelName =="level2")
				Debug.Log("Game Over");
			Invoke( "Calling" ,4);
		}

	}

	/// <summary>
	/// Respawns slot one at its marker and re-arms its death counting in Update.
	/// </summary>
	void TopEnemyInvoke1(){
		enemyIns1 = Instantiate (enemy1, GameObject.Find ("Enemy1").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy1 = true;
	}
	void TopEnemyInvoke2(){
		enemyIns2 = Instantiate (enemy2, GameObject.Find ("Enemy2").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy2 = true;
	}
	void TopEnemyInvoke3(){
		enemyIns3 = Instantiate (enemy3, GameObject.Find ("Enemy3").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy3 = true;
	}
	void TopEnemyInvoke4(){
		enemyIns4 = Instantiate (enemy4, GameObject.Find ("Enemy4").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy4 = true;
	}
	void TopEnemyInvoke5(){
		enemyIns5 = Instantiate (enemy5, GameObject.Find ("Enemy5").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy5 = true;
	}
	void TopEnemyInvoke6(){
		enemyIns6 = Instantiate (enemy6, GameObject.Find ("Enemy6").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy6 = true;
	}
	/// <summary>
	/// Same respawn step for slot seven.
	/// </summary>
	void TopEnemyInvoke7(){
		enemyIns7 = Instantiate (enemy7, GameObject.Find ("Enemy7").transform.position, Quaternion.identity) as GameObject;
		startInsEnemy7 = true;
	}
	/// <summary>
	/// On level1, records the clear in PlayerPrefs and loads level2; on any other scene it only
	/// resets the clear flag.
	/// </summary>
	public void Calling(){
		PlayerPrefs.SetInt("clear",0);
		if (Application.loadedLevelName =="level1") {
			PlayerPrefs.SetString("level1cleared","true");
			Application.LoadLevel("level2");
			Debug.Log("Proceed to next level");
		}
	}
}
