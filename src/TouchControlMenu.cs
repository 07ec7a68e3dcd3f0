/*
 * Uses the same 80-pixel swipe detection as the gameplay touch control to page the WorldSelect on
 * this object. A left swipe or left arrow calls Next, and a right swipe or right arrow calls Prev.
 * Vertical swipes and up/down keys trigger nothing.
 */
using UnityEngine;

public class TouchControlMenu : MonoBehaviour {

	
	private Vector2 fp;
	private Vector2 lp;
	
	private float xDistance;
	private float yDistance;
	
	private bool moveok;
	
	private string goDirection;

	private WorldSelect WS;


	

	// Use this for initialization
	void Start () {

		WS=gameObject.GetComponent<WorldSelect>();

	}
	
	// Update is called once per frame
	
	void Update() {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				
				moveok=false;
				fp= touch.position;
				lp=touch.position;
				goDirection=" ";
			}
			
			if (touch.phase == TouchPhase.Moved) {
				
				lp=touch.position; 
				touchCntrl(touch);
			}
		}
		
		
		if(Input.GetKey(KeyCode.UpArrow ))
		{

		}
		if(Input.GetKey(KeyCode.DownArrow ))
		{
		}
		// GetKeyDown fires once per press, so a held arrow pages only once.
		if(Input.GetKeyDown(KeyCode.LeftArrow ))
		{
			// Left maps to Next and right to Prev, as a left and a right swipe do.
			WS.Next();
		}
		if(Input.GetKeyDown(KeyCode.RightArrow ))
		{
			WS.Prev();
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
				// Repeated left swipes in one touch page once until the direction changes.
				if(goDirection!="GoLeft" )
				{
					WS.Next();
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
					WS.Prev();
				}
				goDirection="GoRight";
				fp= intouch.position;
				lp=intouch.position;
				moveok=true;
			}
			
		}
		else
		{
			// Vertical swipes still reset the anchor, so a mostly vertical drag does not build up
			// into a later page turn.
			if(fp.y-lp.y<-80)
			{
				if(goDirection!="GoUp" )
				{
					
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
					
				}
				goDirection="GoDown";
				fp= intouch.position;
				lp=intouch.position;
				moveok=true;
			}
		}
	}
	
}
