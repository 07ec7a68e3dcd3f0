/*
 * Polls GameManager in FixedUpdate and, the first time the game is over, slides in the success or
 * fail panel. Success sets a star sprite from LevelStarSuccess, then converts collected items into
 * coins one tick at a time, plays a coin sound per coin, credits the total and reveals the
 * buttons. oneTime and oneTimeSound keep the panel and end sound from firing twice.
 */
using UnityEngine;

public class UIFailSuccess : MonoBehaviour {

	public GameObject SuccesUI;
	public GameObject FailUI;

	public GameObject SetTop;
	public GameObject SuccesButton1;
	public GameObject SuccesButton2;
	public GameObject SuccesButton3;

	public Sprite star1;
	public Sprite star2;
	public Sprite star3;
	public GameObject SuccessStar;



	private SoundManager SM;
	private CoinManager CM;


	private bool oneTime;
	private bool oneTimeSound;
	
	private GameManager GM;
	
	private int LCoin;
	private int CountedPerl;
	public GameObject L_SuccessCoin;
	private UnityEngine.UI.Text T_SuccessCoin;


	// Use this for initialization
	void Start () {
		GM=GameObject.Find("GameManager").GetComponent<GameManager>();
		SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		CM= GameObject.Find("CoinManager").GetComponent<CoinManager>();

		T_SuccessCoin=L_SuccessCoin.GetComponent<UnityEngine.UI.Text>();
		T_SuccessCoin.text="X 0";

		oneTime=true;
		oneTimeSound=true;

		LCoin=0;


	}
	
	
	void FixedUpdate() {
		
		if(oneTime)
		{
			if(GM.isGameOver==true)
			{
				if(GM.isSuccess == true )
				{
					GetSuccesUI();
				}
				else
				{
					GetFailUI();
				}
				oneTime=false;
			}
		}
		
		
	}
	

	
	
	public void GetFailUI()
	{
		Invoke("LevelFailFinished", 2.0f);
		// The panel starts moving after 2 s, the same moment the fail sound plays.
		iTween.MoveTo(FailUI, iTween.Hash("y", SetTop.transform.position.y,"delay",2,"Time",0.5));
	}
	
	public void GetSuccesUI()
	{
		Invoke("LevelCompleteFinished", 0.2f);

		// Values other than 1, 2 or 3 leave the sprite unchanged.
		if(GM.LevelStarSuccess==1)
		{
			SuccessStar.GetComponent<UnityEngine.UI.Image>().sprite=star1;
		}

		if(GM.LevelStarSuccess==2)
		{
			SuccessStar.GetComponent<UnityEngine.UI.Image>().sprite=star2;
		}

		if(GM.LevelStarSuccess==3)
		{
			SuccessStar.GetComponent<UnityEngine.UI.Image>().sprite=star3;
		}


		iTween.MoveTo(SuccesUI, iTween.Hash("y", SetTop.transform.position.y,"delay",0,"time",0.5));

		InvokeRepeating("CountCoin",1.5f,0.025f);
	}

	private void CountCoin()
	{
		// One coin per three items; for example, 10 items give 3 coins over ten 0.025 s ticks.
		if(CountedPerl<GM.inLevelPerlCount)
		{
			CountedPerl=CountedPerl+1;
			if(CountedPerl%3==0)
			{
				LCoin=LCoin+1;
				T_SuccessCoin.text="X "+LCoin.ToString();
				SM.CoinEarnSfx();

			}

		}

	
		// Pushing CountedPerl past the total stops both blocks, so coins are credited once; with
		// zero items the first tick credits 0 and shows the buttons.
		if(CountedPerl==GM.inLevelPerlCount)
		{
			CM.CoinPlus(LCoin);
			CountedPerl=CountedPerl+1;
			SuccesButton1.SetActive(true);
			SuccesButton2.SetActive(true);
			SuccesButton3.SetActive(true);
		}

	}


	
	
	private void LevelCompleteFinished()
	{
		
		if(oneTimeSound)
		{
			
			SM.LevelCompleteSound();
			
			oneTimeSound=false;
		}
		
	}
	
	private void LevelFailFinished()
	{
		
		if(oneTimeSound)
		{
			
			SM.LevelFailSound();
			
			oneTimeSound=false;
		}
		
	}
	
	
	
}
