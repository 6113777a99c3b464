/*
 * On each left-button release, Update casts a ray from the mouse position. By the hit object's
 * name, it plays that shape's sound and animation, puts its picture in mystyle and starts
 * countdown. OnGUI shows the picture while countdown is positive. The Reset methods rewind a clip
 * using the Animation stored by the last tap.
 */
using UnityEngine;
public class Shapes : MonoBehaviour 
{
	public Transform shape;
	public Texture[] img;
	/// <summary>
	/// Null until the first shape is tapped, so the Reset methods need a tap first.
	/// </summary>
	Animation anim;
	public AudioClip[] shapesound;
	RaycastHit hit;
	int countdown;
	public GUIStyle mystyle;
	bool show;
	public void Start()
	{
		show = false;
		countdown = 0;
	}
	
	 public void  OnGUI (
	)
	{	
		// The shape picture shows only while the countdown from a tap is running.
		if(countdown>0)
		GUI.Button(new Rect((Screen.width/100)*70,(Screen.height/100)*30,(Screen.width/100)*25,(Screen.width/100)*25),string.Empty,mystyle);
	}
	
	public void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel(0);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Delay returns a float that is cast back to int. With a 0.016 frame, 200 becomes 199.984
		// and truncates to 199, so countdown drops by one per frame and lasts about 200 frames.
		countdown = (int)Delay(countdown);
			if(Input.GetMouseButtonUp(0))
			if(Physics.Raycast(ray,out hit))
			{
				Debug.Log(hit.transform.name);
				// Names are compared exactly and case-sensitively against the GameObject names in
				// the scene. countdown<=0 blocks new taps until it ends.
				if(hit.transform.name == "Circle" && countdown<=0)
				{
					// Each shape uses one index for both shapesound and img: Squre 0, Rectangle 1,
					// Circle 2, triangle 3.
					audio.PlayOneShot(shapesound[2]);
					anim = hit.transform.animation;
					anim.Play("circleAnim");
					countdown = 200;
					show = true;
					mystyle.normal.background=(Texture2D)img[2];
				}
				else if(hit.transform.name == "triangle" && countdown<=0)
				{
					audio.PlayOneShot(shapesound[3]);
					anim = hit.transform.animation;
					anim.Play("TriangleAnim");
					show = true;
					countdown = 200;
					mystyle.normal.background=(Texture2D)img[3];
				}
				else if(hit.transform.name == "Rectangle" && countdown<=0)
				{
					audio.PlayOneShot(shapesound[1]);
					anim = hit.transform.animation;
					anim.Play("RectangleAnim");
					countdown = 200;
					show = true;
					mystyle.normal.background=(Texture2D)img[1];
				}
				else if(hit.transform.name == "Squre" && countdown<=0)
				{
					audio.PlayOneShot(shapesound[0]);
					anim = hit.transform.animation;
					anim.Play("SquareAnim");
					countdown = 200;
					show = true;
					mystyle.normal.background=(Texture2D)img[0];
				}
			}
	}

	public void  Resett ()
	{	
		show = false;
		// Setting time to 0 and sampling puts the object at the clip's first frame before Stop.
		anim["TriangleAnim"].time = 0;
		anim.Sample ();
		anim.Stop("TriangleAnim");
		
	}
	
	public void  Resets ()
	{	
		show = false;
		anim["SquareAnim"].time = 0;
		anim.Sample ();
		anim.Stop("SquareAnim");
		
	}
	
	public void  Resetc ()
	{	
		show = false;
		anim["circleAnim"].time = 0;
		anim.Sample ();
		anim.Stop("circleAnim");
	}
	
	public void  Resetr ()
	{	
		show = false;
		anim["RectangleAnim"].time = 0;
		anim.Sample ();
		anim.Stop("RectangleAnim");
	}
	
	public float  Delay (float arg)
	{	
			
	if(arg>0)
			arg-=Time.deltaTime;
		else
			arg = 0;
			return arg;
		
	}
}
