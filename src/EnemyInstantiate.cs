/*
 * Spawns up to four enemies after a delay and replaces them a limited number of times. Nothing
 * spawns in Start, so on the first Update every slot whose start flag is set finds a null instance
 * and schedules a spawn four seconds out. Later spawns are scheduled when an instance is
 * destroyed. A slot stops for good once its isEnemyDied flag is set, which happens when a spawn is
 * scheduled, so that last scheduled spawn still takes place.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyInstantiate : MonoBehaviour
{
    public GameObject enemy1;

    public GameObject enemy2;

    public GameObject enemy3;

    public GameObject enemy4;

    /// <summary>
    /// Static, so the counts are shared by every instance of this component and carry over between
    /// scene loads within a play session; a count already at 2 lets its slot spawn only once.
    /// </summary>
    [NonSerialized]
    public static int counter1;

    [NonSerialized]
    public static int counter2;

    [NonSerialized]
    public static int counter3;

    [NonSerialized]
    public static int counter4;

    public bool isEnemyDied1;

    public bool isEnemyDied2;

    public bool isEnemyDied3;

    public bool isEnemyDied4;

    private GameObject enemyIns1;

    private GameObject enemyIns2;

    private GameObject enemyIns3;

    private GameObject enemyIns4;

    public bool startInsEnemy1 = true;

    public bool startInsEnemy2 = true;

    public bool startInsEnemy3 = true;

    public bool startInsEnemy4 = true;

    public virtual void Start() {
    }

    public virtual void Update() {
        if (enemyIns1 == null && startInsEnemy1 && !isEnemyDied1) {
            Invoke("TopEnemyInvoke1", 4f);
            startInsEnemy1 = false;
            // The first appearance counts too. From 2 on the gate closes, so enemy 1 appears once
            // and is replaced once.
            counter1++;
            if (counter1 >= 2) {
                isEnemyDied1 = true;
            }
        }

        if (enemyIns2 == null && startInsEnemy2 && !isEnemyDied2) {
            Invoke("TopEnemyInvoke2", 4f);
            startInsEnemy2 = false;
            // No counter here, so enemy 2 appears once and is never replaced.
            isEnemyDied2 = true;
        }

        if (enemyIns3 == null && startInsEnemy3 && !isEnemyDied3) {
            Invoke("TopEnemyInvoke3", 4f);
            startInsEnemy3 = false;
            // Enemy 3 uses counter2 and enemy 4 uses counter3. For example, counter2 goes from 0
            // to 1 on the first spawn and from 1 to 2 when that enemy is destroyed, which closes
            // the gate after its replacement.
            counter2++;
            if (counter2 >= 2) {
                isEnemyDied3 = true;
            }
        }

        if (enemyIns4 == null && startInsEnemy4 && !isEnemyDied4) {
            Invoke("TopEnemyInvoke4", 4f);
            startInsEnemy4 = false;
            counter3++;
            if (counter3 >= 2) {
                isEnemyDied4 = true;
            }
        }
    }

    public virtual void TopEnemyInvoke1() {
        enemyIns1 = (GameObject)Instantiate(enemy1, GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);
        startInsEnemy1 = true;
    }

    public virtual void TopEnemyInvoke2() {
        enemyIns2 = (GameObject)Instantiate(enemy2, GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);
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
