using UnityEngine;

public class LevelSettings : MonoBehaviour {

    //Player Level Speed ( Hızını Tanımla )
    public float PlayerLevelSpeed;
    /// <summary>
    /// Counts used for coin spawning.
    /// </summary>
    public int PerlArrCount;
    //Coin Spawn Frequency
    public float PerlSpawnGap;
    //Enemy Spawn Frequency
    public float EnemySpawnGap;
    //Enemies
    public GameObject[] Enemies;
    public GameObject[] SideEnemies;
    public string[] Paths;
    //-----------------------
    public bool SpawnItemsUp;
    public bool SpawnItemsDown;
    public bool SpawnEnemiesUp;
    public bool SpawnEnemiesDown;
    //Side Enemy Spawn Timer
    public float SideEnSpawnTime;
    //Direct Enemy Spawn Timer
    public float DirectEnSpawnTime;
    //Add Empty Variables For Calculate Empty Space
    public int PerlAddEmpty;
}
