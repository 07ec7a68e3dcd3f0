/*
 * Moves the player between three x lanes and two y lines taken from GameManager. The Go methods
 * set a target position and a tilt angle. Every frame, Update re-issues named iTween move and
 * rotate tweens toward those targets. Once the tilt is within tolerance of its target, Update
 * swaps the target for a centred pose, so each input gives a short lean that settles back. After
 * game over, the player drifts up instead. Every move also plays a sound and spawns two bubble
 * effects; touching an Enemy-tagged collider reports death to GameManager.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

    float Left;
    float Right;
    float Center;
    float Up;
    float Down;
    float LeftRotate;
    float RightRotate;
    float CenterLRRotate;
    float UpRotate;
    float DownRotate;
    float CenterUDRotate;

    float TargetX;
    float TargetY;
    float RotateX;
    float RotateY;
    float RotateTolerance;

    public GameObject MoveBubble;
    public string DeadAnimation;

    GameManager GM;
    SoundManager SM;

	void Awake () {
        
	}

	void Start () {
         GM = GameObject.Find("GameManager").GetComponent<GameManager>();
         SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

         Left  = GM.LeftLine;
         Right = GM.RightLine;
         Center = GM.CenterLine;
         Up = GM.UpLine;
         Down = GM.DownLine;

         // Starts in the centre lane on the lower line.
         TargetX = Center;
         TargetY = Down;

         // Tilt targets in degrees: left mirrors right at -40. The tolerance of 10 decides when a
         // lean counts as reached.
         RightRotate    = 40f;
         LeftRotate     = RightRotate*-1;
         UpRotate       = -60;
         DownRotate     =  30;
         CenterUDRotate = -15;
         CenterLRRotate =   0;
         RotateTolerance = 10;
	}
	
	void Update () {
	
        if (!GM.isGameOver)
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", TargetX, "y", TargetY, "time", 0.7, "easeType", "easeOutQuint", "Name", "p1"));
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(RotateX, RotateY, 0), "easetype", "easeOutQuint", "time", 0.5f, "Name", "p2"));

            // Euler angles are read back in the 0 to 360 range, so a negative target also needs
            // the +360 test. For example, RotateY of -40 reads as about 320; 325 lies between 310
            // and 330, so the tilt resets to 0.
            if (transform.eulerAngles.y > RotateY - RotateTolerance && transform.eulerAngles.y < RotateY + RotateTolerance)
            {
                RotateY = CenterLRRotate;
            }
            if (transform.eulerAngles.y > 360 + RotateY - RotateTolerance && transform.eulerAngles.y < 360 + RotateY + RotateTolerance)
            {
                RotateY = CenterLRRotate;
            }

            // Same reset for pitch. For example, UpRotate of -60 reads as about 300, and once it
            // is reached the pitch returns to -15.
            if (transform.eulerAngles.x > RotateX - RotateTolerance && transform.eulerAngles.x < RotateX + RotateTolerance)
            {
                RotateX = CenterUDRotate;
            }
            if (transform.eulerAngles.x > 360 + RotateX - RotateTolerance && transform.eulerAngles.x < 360 + RotateX + RotateTolerance)
            {
                RotateX = CenterUDRotate;
            }
        }
        else
        {
            // After game over, keeps the current lane and rises toward y 4 over 10 seconds.
            iTween.MoveTo(gameObject, iTween.Hash("x", TargetX, "y", 4, "time", 10, "easeType", "easeInQuad", "Name", "p3"));
        }
	}

    public void Death()
    {
        if (!GM.isGameOver)
        {
            // "None" selects the upside-down roll. Any other name must match a clip on the legacy
            // Animation component. The move effect plays even when the game is already over.
            if (DeadAnimation == "None")
            {
                iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 180), "time", 5f));
            }
            else
            {
                GetComponent<Animation>().Play(DeadAnimation);
            }        
        }
        MoveEffect();
    }

    public void GoLeft()
    {

        // Uses the current position, not the target, with a 0.1 margin. With Center at 0, x 0.05
        // moves to Left, while x 2 (right lane) moves only to Center, one lane per press.
        if (transform.position.x <= Center + 0.1f)
        {
            TargetX = Left;
        }
        else
        {
            TargetX = Center;
        }                 
        RotateY = LeftRotate;
        MoveEffect();
    }

    public  void GoRight()
    {
        if (transform.position.x >= Center - 0.1f)
        {
            TargetX = Right;
        }
        else
        {
            TargetX = Center;
        }
        RotateY = RightRotate;
        MoveEffect();
    }

    public  void GoUp()
    {
        // The target changes only when below the line, but the tilt is applied either way.
        if (transform.position.y < Up)
        {
            TargetY = Up;
        }
        RotateX = UpRotate;
        MoveEffect();
    }

    public  void GoDown()
    {
        if (transform.position.y > Down)
        {
            TargetY = Down;
        }
        RotateX = DownRotate;
        MoveEffect();
    }

    public  void MoveEffect()
    {
        SM.MoveSound();
        // Two bubbles, 0.05 s apart, so they appear at two points along the move.
        Invoke("GetMoveBubble", 0.01f);
        Invoke("GetMoveBubble", 0.06f);
    }

    public  void GetMoveBubble()
    {
        Instantiate(MoveBubble, transform.position, Quaternion.identity);
    }

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Enemy")
        {
            GM.Dead();
        }
    }
}
