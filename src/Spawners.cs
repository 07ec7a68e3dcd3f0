/*
 * Builds object pools at start, then on three repeating timers moves the first free pooled object
 * to a randomly chosen lane position and calls its Spawn. Front positions come from GameManager
 * line values at z 60, and side positions sit at x ±6 and z 20. LevelSettings decides which of the
 * up and down rows enemies and items may use, and how many item spawns share one position. Each
 * timer adds its interval to its own gap counter and spawns only once that counter reaches the
 * GameManager threshold.
 */
using UnityEngine;

public class Spawners : MonoBehaviour {

	public GameObject LeftDown;
	public GameObject CenterDown;
	public GameObject RightDown;
	public GameObject LeftUp;
	public GameObject CenterUp;
	public GameObject RightUp;
	public GameObject RightUpSideSpawn;
	public GameObject LeftUpSideSpawn;
	public GameObject RightDownSideSpawn;
	public GameObject LeftDownSideSpawn;

	public GameObject itemprefab;

	public GameObject ParentDirectEnemy;
	public GameObject ParentSideEnemy;
	public GameObject ParentPerl;



	public GameObject[] items;

	public GameObject[] Enemies;

	public GameObject[] SideEnemies;



	private bool SpawnItemsUp;
	private bool SpawnItemsDown;
	private bool SpawnEnemiesUp;
	private bool SpawnEnemiesDown;

	private int PerlAddEmpty;


	private GameManager GM;
	private LevelSettings LSt;

	private int PerlArrCount;



	private int PerlArr;


	float posZ;
	float sideZ;


	/*  Spawner Pos */

	private Vector3 VEmpty;

	private Vector3 VLeftDown;
	private Vector3 VCenterDown;
	private Vector3 VRightDown;
	private Vector3 VLeftUp;
	private Vector3 VCenterUp;
	private Vector3 VRightUp;
	private Vector3 VRightUpSideSpawn;
	private Vector3 VLeftUpSideSpawn;
	private Vector3 VRightDownSideSpawn;
	private Vector3 VLeftDownSideSpawn;


	private Vector3 SpawnPos;
	private Vector3 SideSpawnPos;
	public Vector3 PerlSpawnPos;




	private float sideenemygap;
	private float enemygap;
	private float perlgap;


	// Use this for initialization
	void Start () {



		/* Find */

		posZ=60f;
		sideZ=20f;

		// With 999, the first SetPerlSpawnPos call passes PerlArr>PerlArrCount whenever
		// PerlArrCount is below 1000, so a position is rolled at once.
		PerlArr=999;

		GM=GameObject.Find("GameManager").GetComponent<GameManager>();
		LSt=GameObject.Find("LevelSettings").GetComponent<LevelSettings>();

		// Enemies and SideEnemies share their arrays with LevelSettings, so replacing entries with
		// instances below also changes the LevelSettings arrays.
		Enemies=LSt.Enemies;

		SideEnemies=LSt.SideEnemies;



		PerlArrCount=LSt.PerlArrCount;




		SpawnItemsUp=LSt.SpawnItemsUp;
		SpawnItemsDown=LSt.SpawnItemsDown;
		SpawnEnemiesUp=LSt.SpawnEnemiesUp;
		SpawnEnemiesDown=LSt.SpawnEnemiesDown;

		PerlAddEmpty=LSt.PerlAddEmpty;

		LeftDown.transform.position=new Vector3(GM.LeftLine,GM.DownLine,posZ);
		CenterDown.transform.position=new Vector3(GM.CenterLine,GM.DownLine,posZ);
		RightDown.transform.position=new Vector3(GM.RightLine,GM.DownLine,posZ);
		LeftUp.transform.position=new Vector3(GM.LeftLine,GM.UpLine,posZ);
		CenterUp.transform.position=new Vector3(GM.CenterLine,GM.UpLine,posZ);
		RightUp.transform.position=new Vector3(GM.RightLine,GM.UpLine,posZ);


		RightUpSideSpawn.transform.position=new Vector3(6f,GM.UpLine,sideZ);
		LeftUpSideSpawn.transform.position=new Vector3(-6f,GM.UpLine,sideZ);

		RightDownSideSpawn.transform.position=new Vector3(6,GM.DownLine,sideZ);
		LeftDownSideSpawn.transform.position=new Vector3(-6,GM.DownLine,sideZ);



		VLeftDown=new Vector3(GM.LeftLine,GM.DownLine,posZ);
		VCenterDown=new Vector3(GM.CenterLine,GM.DownLine,posZ);
		VRightDown=new Vector3(GM.RightLine,GM.DownLine,posZ);
		VLeftUp=new Vector3(GM.LeftLine,GM.UpLine,posZ);
		VCenterUp=new Vector3(GM.CenterLine,GM.UpLine,posZ);
		VRightUp=new Vector3(GM.RightLine,GM.UpLine,posZ);

		VRightUpSideSpawn=new Vector3(6f,GM.UpLine,sideZ);
		VLeftUpSideSpawn=new Vector3(-6f,GM.UpLine,sideZ);
		VRightDownSideSpawn=new Vector3(6,GM.DownLine,sideZ);
		VLeftDownSideSpawn=new Vector3(-6,GM.DownLine,sideZ); 


		// Off-lane position at z -100, kept whenever a roll selects no lane.
		VEmpty=new Vector3(0f,0f,-100f);




		/* Perl instantiate */



		for(int i=0;i<50;i++)
		{

			// Fills items[0..49], so the items array must already hold at least 50 elements;
			// pooled items wait at z 100.
			GameObject gO_GetPerl=Instantiate(itemprefab,new Vector3(0,0,100),Quaternion.identity) as GameObject;

			gO_GetPerl.transform.SetParent(ParentPerl.transform);


			items[i]=gO_GetPerl;

		}


		/* Enemies Instantiate */

		for(int i=0;i<Enemies.Length;i++)
		{



			GameObject gO_Enemy;
			// Each prefab entry is replaced by its instance, spread 5 units apart on x at z -10,
			// so the spawn methods work on scene objects.
			gO_Enemy=Instantiate(Enemies[i],
			                         new Vector3((i*5),0,-10),Quaternion.Euler(0,180,0)) as GameObject;

			gO_Enemy.transform.SetParent(ParentDirectEnemy.transform);


			Enemies[i]=gO_Enemy;



		} 

		for(int i=0;i<SideEnemies.Length;i++)
		{
			
			
			GameObject gO_Enemy;
			gO_Enemy=Instantiate(SideEnemies[i],
			                     new Vector3(i,1,-10),Quaternion.identity) as GameObject;

			gO_Enemy.transform.SetParent(ParentSideEnemy.transform);
			
			
			SideEnemies[i]=gO_Enemy;
			
			
			
		}

		/* Spawner */

		InvokeRepeating("DirectEnemySpawn",0.01f,GM.DirectEnSpawnTime);

		InvokeRepeating("SideEnemySpawn",0.01f,GM.SideEnSpawnTime);

		// Items tick every 0.1 s, matching the 0.1 that PerlSpawn adds to perlgap.
		InvokeRepeating("PerlSpawn",0.01f,0.1f);
	}

	private void DirectEnemySpawn()
	{
		// Adds one interval per call; for example, DirectEnSpawnTime 0.5 with EnemySpawnGap 2
		// reaches the threshold on every fourth call.
		enemygap=enemygap+GM.DirectEnSpawnTime; 
		if(enemygap>=GM.EnemySpawnGap)
		{

			SetDirectEnemySpawnPos();



			// Takes the first enemy whose isSpawnable is set; if none is free the gap is not
			// reset, so the next call tries again.
			foreach(GameObject gO_Enemy in Enemies) 
			{  
				if(gO_Enemy.GetComponent<EnemyController>().isSpawnable)
				{ 
					
					gO_Enemy.transform.position=SpawnPos;

					gO_Enemy.GetComponent<EnemyController>().Spawn();

					enemygap=0;
					break;
				}
				
				
				
			}

		

		} 
		return;

	}

	private void SideEnemySpawn()
	{
		sideenemygap=sideenemygap+GM.SideEnSpawnTime; 
		if(sideenemygap>=GM.EnemySpawnGap)
		{
			
			SetSideEnemySpawnPos();
			
			
			
			foreach(GameObject gO_Enemy in SideEnemies) 
			{  
				if(gO_Enemy.GetComponent<EnemyController>().isSpawnable)
				{ 
					
					gO_Enemy.transform.position=SideSpawnPos;
					
					gO_Enemy.GetComponent<EnemyController>().Spawn();
					
					sideenemygap=0;
					break;
				}
				
				
				
			}
			
			
			
		} 
		return;
		
	}


	private void PerlSpawn()
	{



		perlgap=perlgap+0.1f;

		if(perlgap>=GM.PerlSpawnGap)
		{
			
			SetPerlSpawnPos();
			


			foreach(GameObject gO_GetPerl in items)
			{  
				if(gO_GetPerl.GetComponent<itemcontroller>().isSpawnable)
				{ 

					gO_GetPerl.transform.position=PerlSpawnPos;

					gO_GetPerl.GetComponent<itemcontroller>().Spawn();

					perlgap=0;
					break;
				}
				
				
				
			}
			
			
			
		} 
		return;
		
	}



	private void SetPerlSpawnPos()
	{
		// PerlArr counts calls since the last roll, so each position is reused for PerlArrCount+1
		// spawns; for example, PerlArrCount 4 puts five items in a row at one spot.
		PerlArr=PerlArr+1;

		if(PerlArr>PerlArrCount)
		{
			PerlArr=0;

			PerlSpawnPos=VEmpty;

			// Integer Random.Range excludes the max, so rand runs from 1 to 6+PerlAddEmpty and
			// values above 6 leave VEmpty; PerlAddEmpty 2 gives 8 outcomes, 2 of them empty.
			int rand=Random.Range(1,7+PerlAddEmpty);

			if(SpawnItemsUp && SpawnItemsDown)
			{
				if(rand==1)
				{
					PerlSpawnPos=VLeftDown;
				}
				if(rand==2)
				{
					PerlSpawnPos=VCenterDown;
				}
				if(rand==3)
				{
					PerlSpawnPos=VRightDown;
				}
				if(rand==4)
				{
					PerlSpawnPos=VLeftUp;
				}
				if(rand==5)
				{
					PerlSpawnPos=VCenterUp;
				}
				if(rand==6)
				{
					PerlSpawnPos=VRightUp;
				}
				if(rand>6)
				{
					PerlSpawnPos=VEmpty;
				}
				


			}
			else
			{
				// One-row case rolls from 1 to 3+PerlAddEmpty; with neither row flag set no block
				// matches and the position stays VEmpty.
				rand=Random.Range(1,4+PerlAddEmpty);
				
				if(SpawnItemsUp)
				{
					if(rand==1)
					{
						PerlSpawnPos=VLeftUp;
					}
					if(rand==2)
					{
						PerlSpawnPos=VCenterUp;
					}
					if(rand==3)
					{
						PerlSpawnPos=VRightUp;
					}
					if(rand>3)
					{
						PerlSpawnPos=VEmpty;
					}
				}
				if(SpawnItemsDown)
				{
					
					if(rand==1)
					{
						PerlSpawnPos=VLeftDown;   
					}
					if(rand==2)
					{
						PerlSpawnPos=VCenterDown;
					}
					if(rand==3)
					{
						PerlSpawnPos=VRightDown;
					}
					if(rand>3)
					{
						PerlSpawnPos=VEmpty;
					}


				}

			}

		}


	}




	void SetDirectEnemySpawnPos()
	{
		SpawnPos=VEmpty;
		// Six lane outcomes with no empty option, so with both rows enabled a direct enemy always
		// gets a lane.
		int rand=Random.Range(1,7);
		
		
		if(SpawnEnemiesUp && SpawnEnemiesDown)
		{
			if(rand==1)
			{
				SpawnPos=VLeftDown;
			}
			if(rand==2)
			{
				SpawnPos=VCenterDown;
			}
			if(rand==3)
			{
				SpawnPos=VRightDown;
			}
			if(rand==4)
			{
				SpawnPos=VLeftUp;
			}
			if(rand==5)
			{
				SpawnPos=VCenterUp;
			}
			if(rand==6)
			{
				SpawnPos=VRightUp;
			}

		}
		else
		{
			// Three outcomes for the enabled row; with neither row enabled SpawnPos remains
			// VEmpty.
			rand=Random.Range(1,4);
			
			if(SpawnEnemiesUp)
			{
				if(rand==1)
				{
					SpawnPos=VLeftUp;
				}
				if(rand==2)
				{
					SpawnPos=VCenterUp;
				}
				if(rand==3)
				{
					SpawnPos=VRightUp;
				}
			}
			if(SpawnEnemiesDown)
			{
				
				if(rand==1)
				{
					SpawnPos=VLeftDown;   
				}
				if(rand==2)
				{
					SpawnPos=VCenterDown;
				}
				if(rand==3)
				{
					SpawnPos=VRightDown;
				}
			}
			
		}
		
	}

	void SetSideEnemySpawnPos()
	{
		SideSpawnPos=VEmpty;

		// Yields 1 to 4, one per side spawner, so the VEmpty default is always overwritten.
		int rand=Random.Range(1,5);

		if(rand==1)
		{
			SideSpawnPos=VRightUpSideSpawn;
		}
		if(rand==2)
		{
			SideSpawnPos=VLeftUpSideSpawn;
		}
		if(rand==3)
		{
			SideSpawnPos=VRightDownSideSpawn;
		}
		if(rand==4)
		{
			SideSpawnPos=VLeftDownSideSpawn;
		}
	}






}
