/*
 * Turns touch swipes and held arrow keys into PlayerControl move calls. Each touch move measures
 * the drag from an anchor point; once the larger axis passes 80 pixels it calls the matching move
 * and moves the anchor to the current position. goDirection blocks repeat calls for the same
 * direction within one touch.
 */
using UnityEngine;

public class TouchControl : MonoBehaviour {


	private Vector2 fp;
	private Vector2 lp;
	private PlayerControl PC;

	private float xDistance;
	private float yDistance;

	private bool moveok;

	private string goDirection;
	// Use this for initialization
	void Start () {
		PC=GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
	}
	
	// Update is called once per frame

	void Update() {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				
				moveok=false;
				fp= touch.position;
				lp=touch.position;
				// Cleared on each new touch so that touch's first swipe fires in any direction.
				goDirection=" ";
			}
			
			if (touch.phase == TouchPhase.Moved) {
				
				lp=touch.position; 
				touchCntrl(touch);
			}
		}


		// GetKey is true every frame a key is held, so a held arrow calls the move each frame.
		if(Input.GetKey(KeyCode.UpArrow ))
		{
			PC.GoUp();
		}
		if(Input.GetKey(KeyCode.DownArrow ))
		{
			PC.GoDown();
		}
		if(Input.GetKey(KeyCode.LeftArrow ))
		{
			PC.GoLeft();
		}
		if(Input.GetKey(KeyCode.RightArrow ))
		{
			PC.GoRight();
		}

	}

	void touchCntrl(Touch intouch)
	{
		
		
		xDistance= fp.x-lp.x;
		yDistance=fp.y-lp.y;
		
		if(xDistance<0)
		{
			xDistance=xDistance*(-1);
		}
		if(yDistance<0)
		{
			yDistance=yDistance*(-1);
		}
		
		if(xDistance>yDistance)
		{
			if(fp.x-lp.x>80)
			{
				// A second swipe the same way in one touch only moves the anchor; only a change of
				// direction calls PC again.
				if(goDirection!="GoLeft" )
				{
					PC.GoLeft();
				}
				goDirection="GoLeft";
				fp= intouch.position;
				lp=intouch.position;
				moveok=true;
			}
			if(fp.x-lp.x<-80)
			{
				if(goDirection!="GoRight" )
				{
					PC.GoRight();
				}
				goDirection="GoRight";
				fp= intouch.position;
				lp=intouch.position;
				moveok=true;
			}
			
		}
		else
		{
			// Screen y grows upward, so a negative difference means the finger moved up.
			if(fp.y-lp.y<-80)
			{
				if(goDirection!="GoUp" )
				{
					PC.GoUp();

				}
				
				
				goDirection="GoUp";
				fp= intouch.position;
				lp=intouch.position;
				moveok=true;
			}
			if(fp.y-lp.y>80)
			{
				if(goDirection!="GoDown" )
				{
					PC.GoDown();

				}
				goDirection="GoDown";
				fp= intouch.position;
				lp=intouch.position;
				moveok=true;
			}
		}
	}

}
