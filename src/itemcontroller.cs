using UnityEngine;

/// <summary>
/// A pooled pearl. isSpawnable true means it is free to be reused.
/// </summary>
public class itemcontroller : MonoBehaviour {
		public bool isSpawnable;
		public bool onetime;
		public bool Counted;
		public GameObject explodefx;
		GameManager GM;

		// Use this for initialization
		void Start () {

				GM = GameObject.Find ("GameManager").GetComponent<GameManager> ();
				isSpawnable = true;//проверка можно ли спавнить объект (true)
				onetime = false;

		}

		// Update is called once per frame
		void Update () {
				//Проверка, прошли ли мы точку тишины, при этом условии мы сможем засравнивать новый объект на старом месте
				if (gameObject.transform.position.z < GM.SpawnFreePoint) {
						isSpawnable = true;
				}
		//если объект новый , то двигаем объект со скоростью игрока
				if (!isSpawnable) {gameObject.transform.position= new Vector3 (gameObject.transform.position.x, 
																	   gameObject.transform.position.y, gameObject.transform.position.z - GM.PlayerSpeed);
					//если сработала активация Manget, то подгоняем все перлы к игроку
						if (GM.PowerUpsMagnet) {
						// Hidden as it reaches the player while the magnet pulls it in.
						if (gameObject.transform.position.z <= .25f) {
							gameObject.GetComponent<Renderer>().enabled=false;
						}
						
							// onetime starts the pull tween once, aimed at where the player is at
							// that moment. Without it, a new tween would start every frame.
							if(gameObject.transform.position.z < 1 & !onetime){
							iTween.MoveTo(gameObject, iTween.Hash("z", GM.Player.transform.position.z, "x", GM.Player.transform.position.x, "y", GM.Player.transform.position.y, "easetype", "easeOutBack", "delay", 0, "time", .5 ));
								onetime = true;
							}
						}
				}
		}
//функция спавнится объекта
		public void Spawn () {

				isSpawnable = false;
				Counted = false;
				onetime = false;
				GetComponent<Renderer>().enabled = true;
		}



		void OnTriggerEnter (Collider other) {
				// Counted stops repeated trigger entries from counting one pearl twice.
				if (other.gameObject.tag == "Player" && !Counted) {
						GetComponent<Renderer>().enabled = false;
						Instantiate (explodefx, transform.position, Quaternion.identity);
						GM.GetPerl ();
						Counted = true;
				}
		}
}
