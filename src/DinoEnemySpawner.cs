/*
 * Keeps four enemies alive: Start spawns each prefab at the position of a scene object found by
 * name, and Update watches each instance and, once it is gone, schedules a respawn at the same
 * point half a second later. Each slot pairs an instance field with a start flag. The flag is
 * cleared when a respawn is scheduled and set again by the matching TopEnemyInvoke method, so each
 * slot has at most one respawn pending.
 */
using System;
using UnityEngine;

[Serializable]
public class DinoEnemySpawner : MonoBehaviour
{
    public GameObject enemy1;

    public GameObject enemy2;

    public GameObject enemy3;

    public GameObject enemy4;

    private GameObject enemyIns1;

    private GameObject enemyIns2;

    private GameObject enemyIns3;

    private GameObject enemyIns4;

    /// <summary>
    /// Clearing one of these in the Inspector stops that slot from respawning after its first enemy
    /// is gone.
    /// </summary>
    public bool startInsEnemy1 = true;

    public bool startInsEnemy2 = true;

    public bool startInsEnemy3 = true;

    public bool startInsEnemy4 = true;

    public virtual void Start() {
        // Each spawn point needs an object with exactly this name in the scene when this runs, and
        // again at every respawn.
        enemyIns1 = (GameObject)Instantiate(enemy1, GameObject.Find("Dino1").transform.position, Quaternion.identity);
        enemyIns2 = (GameObject)Instantiate(enemy2, GameObject.Find("Dino2").transform.position, Quaternion.identity);
        enemyIns3 = (GameObject)Instantiate(enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
        enemyIns4 = (GameObject)Instantiate(enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
    }

    public virtual void Update() {
        // Unity's == reports a destroyed object as null, so this fires once the enemy is
        // destroyed. Invoke looks the method up by its string name, so renaming TopEnemyInvoke1
        // stops respawning without any compile error.
        if (enemyIns1 == null && startInsEnemy1) {
            Invoke("TopEnemyInvoke1", 0.5f);
            startInsEnemy1 = false;
        }

        if (enemyIns2 == null && startInsEnemy2) {
            Invoke("TopEnemyInvoke2", 0.5f);
            startInsEnemy2 = false;
        }

        if (enemyIns3 == null && startInsEnemy3) {
            Invoke("TopEnemyInvoke3", 0.5f);
            startInsEnemy3 = false;
        }

        if (enemyIns4 == null && startInsEnemy4) {
            Invoke("TopEnemyInvoke4", 0.5f);
            startInsEnemy4 = false;
        }
    }

    public virtual void TopEnemyInvoke1() {
        enemyIns1 = (GameObject)Instantiate(enemy1, GameObject.Find("Dino1").transform.position, Quaternion.identity);
        startInsEnemy1 = true;
    }

    public virtual void TopEnemyInvoke2() {
        enemyIns2 = (GameObject)Instantiate(enemy2, GameObject.Find("Dino2").transform.position, Quaternion.identity);
        startInsEnemy2 = true;
    }

    public virtual void TopEnemyInvoke3() {
        enemyIns3 = (GameObject)Instantiate(enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
        startInsEnemy3 = true;
    }

    public virtual void TopEnemyInvoke4() {
        enemyIns4 = (GameObject)Instantiate(enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
        startInsEnemy4 = true;
    }
}
