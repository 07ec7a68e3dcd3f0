/*
 * Spawns side enemies from the shared pool held by Spawners. Every 0.1 s it adds to a timer. Once
 * the timer reaches GameManager's EnemySpawnGap and the spawner is open, it places the first
 * spawnable pooled enemy here, calls Spawn and resets the timer. A gap of 1.5 takes about 15
 * ticks.
 */
using UnityEngine;

public class SideSpawner : MonoBehaviour {

    GameManager GM;
    Spawners SPs;



    GameObject[] items;
    GameObject[] Enemies;
    public bool isSpawnerOpenForEnemies;



    float enemygap;
    float tickLength;
    

    // Use this for initialization
    void Start()
    {
        tickLength = 0.1f;
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        SPs = GameObject.Find("Spawners").GetComponent<Spawners>();
        Enemies = SPs.SideEnemies;
        // Starts closed, so no enemies spawn until isSpawnerOpenForEnemies is set to true.
        isSpawnerOpenForEnemies = false;
         InvokeRepeating("EnemySpawn", 1, tickLength);
    }

    void EnemySpawn()
    {
        enemygap = enemygap + tickLength;

        // If no pooled enemy is spawnable, the timer keeps growing and every later tick tries
        // again.
        if (enemygap >= GM.EnemySpawnGap && isSpawnerOpenForEnemies)
        {

            foreach (GameObject el in Enemies)
            {

                if (el.GetComponent<EnemyController>().isSpawnable)
                {

                    el.transform.position = transform.position;
                    el.GetComponent<EnemyController>().Spawn();

                    enemygap = 0;
                    return;
                }
            }
        }
    }
}
