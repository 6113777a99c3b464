/*
 * Runs a pick-the-number quiz. Start and MyRondom draw a target index and three distractors, write
 * their textures into the four answer styles and play the target's sound. Update moves the large
 * target picture one pixel per axis per frame between fixed screen bounds. OnGUI draws that
 * picture, a feedback face and the four answer buttons. A correct press calls MyRondom for a new
 * question and shows a random happy face; a wrong press plays clip and shows a random sad face.
 * number, numberpress and numberSound share one index.
 */
using UnityEngine;
/// <summary>
/// Number quiz screen: one number bounces around the top of the screen and its sound plays, and
/// four buttons below offer it among three other numbers.
/// </summary>
public class NumberChoice : MonoBehaviour 
{
	/// <summary>
	/// Position of the bouncing picture in GUI pixels; both start at 0, the top-left corner.
	/// </summary>
	int top;
	int left;
	public GUIStyle mystyle;
	public GUIStyle amystyle;
	public GUIStyle bmystyle;
	public GUIStyle cmystyle;
	public GUIStyle dmystyle;
	public GUIStyle sadstyle;
	int mytop;
	int myleft;
	int width;
	int height;
	
	/// <summary>
	/// up and rightwall make Update increase top and left, and down and leftwall decrease them.
	/// Each pair is always set together, one true and one false.
	/// </summary>
	bool leftwall;
	bool rightwall;
	bool up;
	bool down;
	
	public Texture[] number;
	public Texture[] numberpress;
	public AudioClip[] numberSound;
	public Texture[] sadimg;
	public Texture[] happyimg;
	
	/// <summary>
	/// rand is the target index, choice is the button holding it (1 for amystyle through 4 for
	/// dmystyle), and index is the face image shown.
	/// </summary>
	int rand;
	int choice;
	int index;
	
	float sad;
	public string num;
	
	/// <summary>
	/// Distractors come from disjoint ranges, so they never equal each other; only a clash with
	/// rand forces a redraw.
	/// </summary>
	int a;
	int b;
	int c;
	public AudioClip clip;
	public void Start()
	{
		// Screen.width / 100 truncates first. At 800x600 it is 8, giving 96-pixel square buttons
		// (both sides use the width), mytop 480 and myleft 112, so the answers sit at x 112, 224,
		// 336 and 448.
		width = (Screen.width / 100) * 12;
		height = (Screen.width / 100 ) * 12;
		mytop = (Screen.height / 100 ) * 80;
		myleft = (Screen.width / 100) * 14;
		sad = 0;

		up = true;
		leftwall = false;
		down = false;
		rightwall = true;
		
		// The int overload of Random.Range excludes the upper bound, so rand is 0..18 and number,
		// numberpress and numberSound need at least 19 entries.
		rand = Random.Range(0, 19);
		
		sadstyle.normal.background = (Texture2D)happyimg[1];
		
		// Here a is 0..7, b is 9..13 and c is 15..18; MyRondom draws b from 9..12 and c from
		// 14..18.
		a = Random.Range(0, 8);
		b = Random.Range(9, 14);
		c = Random.Range(15, 19);
		// The number is spoken only when it is kept; on a clash MyRondom speaks the new one.
		if(rand != a && rand != b && rand!=c )
			audio.PlayOneShot(numberSound[rand]);
		choice = Random.Range(1, 5);
		switch(choice)
		{
			case 1:
			// The target style is set before the clash check; on a clash MyRondom rewrites all
			// four styles. Example: with rand 10, a 3 and b 10, the question is redrawn.
			amystyle.normal.background = (Texture2D)number[rand];
			amystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				bmystyle.normal.background = (Texture2D)number[a];
				cmystyle.normal.background = (Texture2D)number[b];
				dmystyle.normal.background = (Texture2D)number[c];
				bmystyle.active.background = (Texture2D)numberpress[a];
				cmystyle.active.background = (Texture2D)numberpress[b];
				dmystyle.active.background = (Texture2D)numberpress[c];
			}
			else
				MyRondom();
			break;
			case 2:
			bmystyle.normal.background = (Texture2D)number[rand];
			bmystyle.active.background = (Texture2D)numberpress[rand];
			
			if(rand != a && rand != b && rand!=c )
			{
				amystyle.normal.background = (Texture2D)number[a];
				cmystyle.normal.background = (Texture2D)number[b];
				dmystyle.normal.background = (Texture2D)number[c];
				
				
				amystyle.active.background = (Texture2D)numberpress[a];
				cmystyle.active.background = (Texture2D)numberpress[b];
				dmystyle.active.background = (Texture2D)numberpress[c];
			}
			else
				MyRondom();
			break;
			case 3:
			cmystyle.normal.background = (Texture2D)number[rand];
			cmystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				// Distractor placement differs by case: here b goes on the first button and a on
				// the second.
				bmystyle.normal.background = (Texture2D)number[a];
				amystyle.normal.background = (Texture2D)number[b];
				dmystyle.normal.background = (Texture2D)number[c];

				bmystyle.active.background = (Texture2D)numberpress[a];
				amystyle.active.background = (Texture2D)numberpress[b];
				dmystyle.active.background = (Texture2D)numberpress[c];
				
			}
			else
				MyRondom();
			break;
			case 4:
			dmystyle.normal.background = (Texture2D)number[rand];
			dmystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				bmystyle.normal.background = (Texture2D)number[a];
				cmystyle.normal.background = (Texture2D)number[b];
				amystyle.normal.background = (Texture2D)number[c];
				
				bmystyle.active.background = (Texture2D)numberpress[a];
				amystyle.active.background = (Texture2D)numberpress[c];
				cmystyle.active.background = (Texture2D)numberpress[b];
			}
			else
				MyRondom();
			break;
		}
	}
	
	public void Update()
	{
		sad -=Time.deltaTime;
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel(0);
			
		
		// Reapplied each frame so the picture follows rand after MyRondom changes it.
		mystyle.normal.background = (Texture2D)number[rand];
		// top is kept within 5%..40% of the height and left within 5%..80% of the width (30..240
		// and 40..640 at 800x600). The new direction depends only on which bound is crossed.
		if(top>=(Screen.height / 100)*40)
			if(rightwall)
			{
				down=true;
				up=false;
			}
			else
			{
				down = true;
				up = false;
			}
		if(top<=(Screen.height / 100)*5)
			if(rightwall)
			{
				down=false;
				up=true;
			}
			else
			{
				down = false;
				up = true;
			}
		if(left>=(Screen.width / 100)*80)
			if(up)
			{
				leftwall = true;
				rightwall = false;
			}
			else
			{
				leftwall = true;
				rightwall = false;
			}
		if(left<=(Screen.width / 100)*5)
			if(up)
			{
				rightwall = true;
				leftwall = false;
			}
			else
			{
				rightwall = true;
				leftwall = false;
			}
			
		// GUI y grows downward, so increasing top moves the picture lower on screen. Speed is one
		// pixel per frame, so it depends on frame rate.
		if(up && rightwall)
		{
			top++;
			left++;
		}
		else if(up && leftwall)
		{
			top++;
			left--;
		}
		else if(down && leftwall)
		{
			top--;
			left--;
		}
		else if(down && rightwall)
		{
			left++;
			top--;
		}
		
		Debug.Log("left : " + left);
		
	}

	public void OnGUI() 
	{	
		
		// Drawn as a button whose result is ignored; its side is 20% of the screen width, 160
		// pixels at 800 wide.
		GUI.Button(new Rect(left, top, (Screen.width / 100) * 20, (Screen.width / 100) * 20), string.Empty,mystyle);
		// The face sits right of the answers at myleft*5+10 and is 5 pixels larger than an answer
		// button.
		GUI.Button(new Rect(((myleft*5)+10),mytop, height+5,height+5),string.Empty, sadstyle);
		
		// Each answer button's position, 1 to 4, is compared with choice.
		if(GUI.Button(new Rect(myleft,mytop, width, height),string.Empty, amystyle))
		{
			// MyRondom replaces the question before the face changes. Random.Range(0, 5) gives
			// 0..4, so happyimg and sadimg need five images.
			if(choice==1)
			{
				MyRondom();
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)happyimg[index];
			}
			else
			{
				// The question is kept, so another button can still be tried.
				audio.PlayOneShot(clip);
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)sadimg[index];
			}
		}
		if(GUI.Button(new Rect(myleft*2,mytop, width, height),string.Empty, bmystyle))
		{
			if(choice==2)
			{
				MyRondom();
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)happyimg[index];
			}
			else
			{
				audio.PlayOneShot(clip);
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)sadimg[index];
			}
		}
		if(GUI.Button(new Rect(myleft*3,mytop, width, height),string.Empty, cmystyle))
		{
			if(choice==3)
			{
				MyRondom();
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)happyimg[index];
			}
			else
			{
				audio.PlayOneShot(clip);
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)sadimg[index];

			}
		}
		if(GUI.Button(new Rect(myleft*4,mytop, width, height),string.Empty, dmystyle))
		{
			if(choice==4)
			{
				MyRondom();
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)happyimg[index];
			}
			else
			{
				audio.PlayOneShot(clip);
				index = Random.Range(0, 5);
				sadstyle.normal.background=(Texture2D)sadimg[index];
			}
		}
	}

	/// <summary>
	/// When rand equals a distractor, it calls itself and redraws everything, repeating until there
	/// is no clash. Each call overwrites choice, so after the recursion choice matches the final
	/// layout.
	/// </summary>
	public void MyRondom()
	{
		rand = Random.Range(0, 19);
		a = Random.Range(0, 8);
		b = Random.Range(9, 13);
		c = Random.Range(14, 19);
		choice = Random.Range(1, 5);
		switch(choice)
		{
			case 1:
			amystyle.normal.background = (Texture2D)number[rand];
			amystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				// The sound plays only on the draw that is kept, so a chain of clashes speaks one
				// number.
				audio.PlayOneShot(numberSound[rand]);
				bmystyle.normal.background = (Texture2D)number[a];
				cmystyle.normal.background = (Texture2D)number[b];
				dmystyle.normal.background = (Texture2D)number[c];
				bmystyle.active.background = (Texture2D)numberpress[a];	
				cmystyle.active.background = (Texture2D)numberpress[b];
				dmystyle.active.background = (Texture2D)numberpress[c];
			}
			
			else
			MyRondom();
			break;
			case 2:
			bmystyle.normal.background = (Texture2D)number[rand];
			bmystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				audio.PlayOneShot(numberSound[rand]);
				amystyle.normal.background = (Texture2D)number[a];
				cmystyle.normal.background = (Texture2D)number[b];
				dmystyle.normal.background = (Texture2D)number[c];
				amystyle.active.background = (Texture2D)numberpress[a];	
				cmystyle.active.background = (Texture2D)numberpress[b];
				dmystyle.active.background = (Texture2D)numberpress[c];
			}
			else
			MyRondom();
			break;
			case 3:
			cmystyle.normal.background = (Texture2D)number[rand];
			cmystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				audio.PlayOneShot(numberSound[rand]);
				bmystyle.normal.background = (Texture2D)number[a];
				amystyle.normal.background = (Texture2D)number[b];
				dmystyle.normal.background = (Texture2D)number[c];
				bmystyle.active.background = (Texture2D)numberpress[a];		
				amystyle.active.background = (Texture2D)numberpress[b];
				dmystyle.active.background = (Texture2D)numberpress[c];
			}
			else
			MyRondom();
			break;
			case 4:
			dmystyle.normal.background = (Texture2D)number[rand];
			dmystyle.active.background = (Texture2D)numberpress[rand];
			if(rand != a && rand != b && rand!=c )
			{
				audio.PlayOneShot(numberSound[rand]);
				bmystyle.normal.background = (Texture2D)number[a];
				cmystyle.normal.background = (Texture2D)number[b];
				amystyle.normal.background = (Texture2D)number[c];
				bmystyle.active.background = (Texture2D)numberpress[a];		
				amystyle.active.background = (Texture2D)numberpress[c];
				cmystyle.active.background = (Texture2D)numberpress[b];
			}
			else
			MyRondom();
			break;
		}
	}
}
