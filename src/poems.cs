/*
 * Plays three looping poem clips, each with its own background. Start adds a looping AudioSource
 * loaded with poem[0]. OnGUI draws a centre start button that becomes a play/pause toggle once
 * started, with previous and next buttons beside it. Changing poem swaps the clip, restarts
 * playback and sets planee's material to the matching background. index stays within 0..2, so poem
 * and background need three entries and ppimg four.
 */
using UnityEngine;

public class poems : MonoBehaviour 
{
	public GUIStyle myplay;
	public GUIStyle mynext;
	public GUIStyle myprevious;
	public GUIStyle mystop;
	
	public Material[] background;
	int width;
	int height;
	int top;
	int left;
	int index;
	
	public GameObject planee;
	
	public Texture[] ppimg;
	
	bool started;
	bool playing;
	
	AudioSource myaudio;
	public AudioClip[] poem;
	
	public void Start()
	{
		// Buttons are drawn width by width, so they are square. At 800 wide they are 120 pixels,
		// with the centre one at x 360, previous at 240 and next at 480.
		width = (Screen.width/100)*15;
		height = (Screen.height/100)*20;
		left = (Screen.width/100)*45;
		top = (Screen.height/100)*80;
		index = 0;
		playing = false;
		started = false;
		
		myaudio=(AudioSource)gameObject.AddComponent(typeof(AudioSource));
		myaudio.loop=true;
		myaudio.playOnAwake=false;
		myaudio.clip = poem[0];
		}
	public void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel(0);
		
	}
	public void OnGUI()
	{
		
		
		// Pressing the button toggles playing and swaps the icon: 0/1 while playing, 2/3 while
		// paused.
		if(started && GUI.Button(new Rect(left,top,width,width), string.Empty, myplay))
		{
			if(playing)
			{
				myaudio.Pause();
				playing = false;
				myplay.normal.background = (Texture2D)ppimg[2];
				myplay.active.background = (Texture2D)ppimg[3];
			}
			else
			{
				myaudio.Play();
				playing = true;
				myplay.normal.background = (Texture2D)ppimg[0];
				myplay.active.background = (Texture2D)ppimg[1];
			}
		}
		// && short-circuits, so on each pass only one of the two centre buttons is drawn,
		// depending on started.
		if(!started && GUI.Button(new Rect(left,top,width,width), string.Empty, mystop))
			if(!started)
			{
				myaudio.Play();
				started = true;
				playing = true;
				planee.renderer.material = background[index];
				myplay.normal.background = (Texture2D)ppimg[0];
				myplay.active.background = (Texture2D)ppimg[1];
			}
		if(GUI.Button(new Rect(left+width,top,width,width), string.Empty, mynext))
			if(started && index<2)
			{
				index++;
				myaudio.clip = poem[index];
				myaudio.Play();
				planee.renderer.material = background[index];
				myaudio.volume = 1;
				playing = true;
				myplay.normal.background = (Texture2D)ppimg[0];
				myplay.active.background = (Texture2D)ppimg[1];
			}
		if(GUI.Button(new Rect(left-width,top,width,width), string.Empty, myprevious))
			if(started && index > 0)
			{
				index--;
				myaudio.clip = poem[index];
				myaudio.Play();
				planee.renderer.material = background[index];
					myaudio.volume = 1;
				playing = true;
				myplay.normal.background = (Texture2D)ppimg[0];
				myplay.active.background = (Texture2D)ppimg[1];
			}
	}
}
