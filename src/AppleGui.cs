/*
 * Steps through a sequence of pictures. Each press of the left button plays a sound and shows a
 * picture with its name for three seconds, then moves on. The float apple is that countdown:
 * Update lowers it through Delay, and OnGUI shows the picture and ignores presses while it is
 * positive. Once apple is exactly zero, Apple reapplies every style from index and indeximg. index
 * walks abc two textures per step, while indeximg walks img, applenames and appleSound one per
 * step.
 */
using UnityEngine;

[System.Serializable]
public class AppleGui : MonoBehaviour {
public Texture[] img ;

public Texture[] abc ;

private  int indeximg ;

private  int index ;

private  int top = 0;

private  int left = 0;

private  int width = 0;

private  int height = 0;

public GUIStyle mystyle ;

public GUIStyle mystyle1 ;

public GUIStyle mystyle2 ;

public GUIStyle mystylename ;

public  bool b ;

public  bool a ;

private  bool end = false;

public  float apple ;

// Sounds
public AudioClip[]  appleSound ;

public AudioClip  endsnd ;

private  bool close ;

public Texture[] applenames ;

public virtual void Start() {
end = false;
// Integer division comes first, so a screen width of 850 gives 8 * 15 = 120, not 127.
width = (Screen.width / 100) * 15;
height = (Screen.width / 100) * 10;
top = (Screen.height / 100) * 75;
left = (Screen.width / 100) * 30;
mystyle.normal.background = (img[3] as Texture2D);
indeximg = 0;
index = 0;
mystyle.normal.background = (img[indeximg] as Texture2D);
mystylename.normal.background = (applenames[indeximg] as Texture2D);
mystyle1.normal.background = (abc[index] as Texture2D);
mystyle1.active.background = (abc[index + 1] as Texture2D);
mystyle2.normal.background = (abc[2] as Texture2D);
mystyle2.active.background = (abc[3] as Texture2D);
b = false;
a = false;
apple = 0;
close = false;
}

public virtual void Update() {
// index grows by 2 per left press, so 27 left presses on their own reach 54 and return to scene 0.
if (Input.GetKey(KeyCode.Escape) || (index >= 54 && close == false)) {
Application.LoadLevel(0);
}
apple = Delay(apple);
}

public virtual void OnGUI() {
if (apple == 0) {
Apple();
}
if (apple > 0) {
GUI.Button(new Rect(left, height, width * 2, width * 2), string.Empty, mystyle );
GUI.Button(new Rect(left * 1.8f, height / 4, width * 1.3f, width * 1.3f), string.Empty, mystylename );
}
// The button is drawn every frame, but a press counts only when no countdown is running. For
// example, from index 0 a press shows img[0]; once the countdown ends, Apple moves this button to
// abc[2] and abc[3].
if (GUI.Button(new Rect((Screen.width / 100) * 5, top, width, width), string.Empty, mystyle1 ) && !(apple > 0)) {
audio.PlayOneShot(appleSound[indeximg] );
a = false;
apple = 3;
mystyle.normal.background = (img[indeximg] as Texture2D);
mystyle2.active.background = (abc[index + 3] as Texture2D);
mystyle2.normal.background = (abc[index + 2] as Texture2D);
mystylename.normal.background = (applenames[indeximg] as Texture2D);
index += 2;
indeximg++;
}
if (GUI.Button(new Rect((Screen.width / 100) * 95 - width, top, width, width), string.Empty, mystyle2 ) && !(apple > 0) && index < 18) {
apple = 3;
audio.PlayOneShot(appleSound[indeximg + 1] );
mystyle.normal.background = (img[indeximg + 1] as Texture2D);
mystyle2.active.background = (abc[index + 3] as Texture2D);
mystyle2.normal.background = (abc[index + 2] as Texture2D);
mystylename.normal.background = (applenames[indeximg + 1] as Texture2D);
// The skip ahead depends on a, which Start and the left button both set to false.
if (a) {
b = true;
index += 4;
indeximg += 2;
b = false;
a = false;
}
}
}

public virtual void Apple() {
mystyle.normal.background = (img[indeximg] as Texture2D);
mystyle1.normal.background = (abc[index] as Texture2D);
mystyle1.active.background = (abc[index + 1] as Texture2D);
mystyle2.active.background = (abc[index + 3] as Texture2D);
mystyle2.normal.background = (abc[index + 2] as Texture2D);
mystylename.normal.background = (applenames[indeximg] as Texture2D);
}

/// <summary>
/// Lowers a timer by frame time and clamps it at zero. A last step can dip below zero, for example
/// 0.01 - 0.016. OnGUI then draws neither branch for that frame, and the next call sets the value
/// to 0.
/// </summary>
public virtual float Delay(float arg) {
if (arg > 0) {
arg -= Time.deltaTime;
} else {
arg = 0;
}
return arg;
}

public virtual void Main() {
}
}
