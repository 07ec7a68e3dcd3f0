/*
 * Moves a reused enemy toward the player. Spawn resets it and applies its type flags: rotation,
 * height, side drift, rising speed for jellyfish, an iTween path and a tint. Update then shifts it
 * back along z by the game speed plus its own speed until it passes the spawn-free point, where
 * isSpawnable marks it free again. An enemy on a path is driven by iTween instead, until the speed
 * power-up removes the tween and Update takes over. Death removes any tween, then spins the enemy
 * and floats it upward.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {
	
	public bool isSpawnable;
	public bool isSideEnemy;
	public bool isBlowfish;
	public bool isJellyfish;
	public bool isHeadEnemyUp;
	public bool isBigEnemy;
	public bool isPath;
	public bool isNoMove;
	public bool isGroundEnemy;
	public bool isLookBack;
	public string SpecialPath;
	private bool isPathTemp;
	private GameManager GM;
    private float enemySpeed;
	private float Speed;
	private float SideSpeed;
	private float UpSpeed;
	private Quaternion StartRot;
	private ColorChanger CC;
	public GameObject ColorObject;
	private LevelSettings LSt;
	private string[] Paths;
	public int PathTime;
	
	void Start () {
		GM = GameObject.Find("GameManager").GetComponent<GameManager>();
		LSt =  GameObject.Find("LevelSettings").GetComponent<LevelSettings>();
		Paths = LSt.Paths;
		if(ColorObject != null){
		CC = ColorObject.GetComponent<ColorChanger>();
		}
		// The enemy starts free, and Spawn clears this flag.
		isSpawnable = true;
		SideSpeed = 0;
		UpSpeed = 0;
		StartRot = transform.rotation;
	    // A PathTime of zero means a 5-second path tween.
	    if(PathTime == 0)
	    PathTime = 5;
	}
	
	void Update () {
		
		if(isSideEnemy){
		// Side enemies count as free only much further back: with SpawnFreePoint at -4.9, that is
		// z below -34.3.
		if(transform.position.z < GM.SpawnFreePoint*7){
		isSpawnable = true;
		}
		}else{
		if(transform.position.z < GM.SpawnFreePoint){
		isSpawnable = true;
		}
		}
		//Y kismindan spawnlarken spawn alanina spawnliyorsa spawnlanma alanina spawnla
		if(transform.position.y > 8.0f){
		isSpawnable = true;
		transform.position = new Vector3(transform.position.x, transform.position.y, GM.SpawnFreePoint-1);
		}
		
		// Only enemies in play move, and only while the game speed is positive.
		if(!isSpawnable)
		{
		if(GM.PlayerSpeed >0)		
		{
		// The speed power-up cancels any path tween and clears isPathTemp, so straight movement
		// takes over.
		if(GM.PowerUpsSpeedOn)
		{
		if(GetComponent("iTween"))
		Destroy(GetComponent("iTween"));
		isPathTemp = false;
		}
		{
		if(!isPathTemp)
			{		
		// Blowfish lose their own speed and move only with the game.
		if(isBlowfish){Speed = 0;}
		if(!isNoMove){	
		// Each frame, z drops by the game speed plus Speed, while side drift changes x and UpSpeed
		// raises y.
		transform.position = new Vector3(transform.position.x-SideSpeed, transform.position.y+UpSpeed, transform.position.z - GM.PlayerSpeed - Speed);
			}
			}
		}
		}
		}
	
	}
	
	public void Spawn () 
	{
		isSpawnable = false;
	    // The integer Random.Range excludes its upper bound, so enemySpeed is 1, 2 or 3.
	    enemySpeed = Random.Range(1, 4);	
		// Speed is fixed from the spawn frame's deltaTime, e.g. 2 × 0.0167 ≈ 0.033 units per frame
		// at 60 fps.
		Speed = enemySpeed*Time.deltaTime;
		isPathTemp = isPath;
		
		if(GetComponent("iTween"))
		Destroy(GetComponent("iTween"));		
		
		// Resets rotation so that turns from a previous spawn don't pile up.
		transform.rotation = StartRot;
		
		if(isHeadEnemyUp)
		transform.Rotate(new Vector3(300f, 0, 0));
		
		if(isNoMove && isBlowfish)
		{
		transform.position = new Vector3(transform.position.x, GM.UpLine, transform.position.z);		
		}
		
		if(isJellyfish)
		{
		transform.position = new Vector3(transform.position.x, transform.position.y-2.5f, transform.position.z);
		// Jellyfish start 2.5 lower and rise 0.25–0.4 units per second, converted to a per-frame
		// step.
		UpSpeed = Random.Range(0.25f, 0.4f);
		UpSpeed = UpSpeed*Time.deltaTime;
		}
		if(isGroundEnemy)
		{
		transform.position = new Vector3(transform.position.x, 0.1f, transform.position.z);
		}
		
		if(isPath)
		{
		// The integer range yields an index from 0 to Length-1.
		int Rand = Random.Range(0,Paths.Length);
	    string Road;		
		// A blank SpecialPath picks a random level path. Otherwise the enemy is placed at z -4 and
		// follows the special path.
		if(SpecialPath == string.Empty || SpecialPath == " " || SpecialPath == null)
		{
		Road = Paths[Rand];
		}else
		{
		transform.position = new Vector3(transform.position.x, transform.position.y, -4);
		Road = SpecialPath;
		}
		iTween.MoveTo (gameObject, iTween.Hash("Path", iTweenPath.GetPath(Road),"easetype", iTween.EaseType.linear,  "delay", 0, "orienttopath", true, "looktime", 0.99f, "time", PathTime, "Name", "Enemy"));
		}
		
		if(isSideEnemy)
		{
		// Side drift is 2 units per second. A positive x moves left, and for a negative x the sign
		// flips, so the enemy heads across the centre, facing 270 or 90 degrees.
		SideSpeed = 2*Time.deltaTime;			
		transform.localEulerAngles = new Vector3(0, 270, 0);
		if(transform.position.x < 0) {
		SideSpeed = SideSpeed*-1;
		transform.localEulerAngles = new Vector3(0, 90, 0);}
		if(isGroundEnemy){
		transform.localEulerAngles = new Vector3(0, 180, 0);}				
		}else{
		SideSpeed = 0;			
		}
		
		if(ColorObject != null){
		CC.ChangeColor();
		}
		// isLookBack overrides every rotation set above.
		if(isLookBack)
		transform.localEulerAngles = new Vector3(0, 0, 0);
		
	}
	
	public void Death()
	{
		// Removes any running path tween first, so it can't fight the death tweens.
		if(GetComponent("iTween"))
		Destroy(GetComponent("iTween"));
		iTween.RotateTo (gameObject, iTween.Hash("rotation", new Vector3(45, 45, 180), "time", 5f));	
		// Ground enemies only rotate and stay at their height.
		if(!isGroundEnemy)
		iTween.MoveTo (gameObject, iTween.Hash("y", 10, "time", 5, "easeType", "easeInQuad"));
		
	}
		
	void  OnTriggerEnter ( Collider other  ){
		// A Dolphin-tagged collider always kills the enemy, while a Player-tagged one does so only
		// for enemies that are not big.
		if ( other.gameObject.tag == "Dolphin" ){
		Death();
		}
		
		if ( other.gameObject.tag == "Player" ){
		if(!isBigEnemy){
		Death();
		} 
		}
	}
}
