/*
 * A menu with Menu's layout but different targets: its buttons load scenes 1, 2 and 3 or open a
 * store page. Its exit button raises a rating prompt instead of quitting. Start plays backsound
 * once and computes the layout. OnGUI draws the buttons, then the prompt while close is set.
 * Escape still quits at once.
 */
using UnityEngine;

[System.Serializable]
public class d : MonoBehaviour {

public GUIStyle mystyle ;

public GUIStyle mystyle1 ;

public GUIStyle mystyle2 ;

public GUIStyle mystyle3 ;

public GUIStyle mystyle4 ;

public GUIStyle myshapes ;

public GUIStyle myexit ;

public GUIStyle mypoems ;

public Texture icon ;

private  float top = 0;

private  float left = 0;

private  float width = 0;

private  float height = 0;

public AudioClip  backsound ;

private  bool close = false;

public virtual void Start() {
audio.PlayOneShot(backsound );
// The sizes match Menu: an 800 by 480 screen gives width 240, height 64, top 72 and left 80. Both
// sides of each button scale with screen width.
width = (Screen.width / 100) * 30;
height = (Screen.width / 100) * 8;
top = (Screen.height / 100) * 15;
left = (Screen.width / 100) * 10;
}

public virtual void Update() {
if (Input.GetKey(KeyCode.Escape)) {
Application.Quit();
}
}

public virtual void OnGUI() {
// Rows sit at top, top + 1.25h, top + 2.5h and top + 3h + h / 1.35, and the right column at left +
// 1.25 * width.
if (GUI.Button(new Rect(left, top, width, height), string.Empty, mystyle )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left, top + height + height / 4, width, height), string.Empty, mystyle1 )) {
Application.LoadLevel(1);
}
if (GUI.Button(new Rect(left, top + height * 2 + height / 2, width, height), string.Empty, mystyle2 )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left + width + width / 4, top + height + height / 4, width, height), string.Empty, mystyle3 )) {
Application.LoadLevel(2);
}
if (GUI.Button(new Rect(left + width + width / 4, top + height * 2 + height / 2, width, height), string.Empty, myshapes )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left + width + width / 4, top, width, height), string.Empty, mystyle4 )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left + width + width / 4, top + height * 3 + height / 1.35f, width, height), string.Empty, myexit )) {
// The rating prompt stays up from this click on; its NO button quits.
close = true;
}
if (GUI.Button(new Rect(left, top + height * 3 + height / 1.35f, width, height), string.Empty, mypoems )) {
Application.LoadLevel(3);
}
// This is checked after every menu button, so the prompt is drawn last, on top of them.
if (close) {
OnClose();
}
}

/// <summary>
/// Draws a rating prompt with YES, NO and the icon; the YES button opens a store page and NO quits.
/// </summary>
public virtual void OnClose() {
// The box spans the middle half of the screen, with YES and NO 60% down. Here YES opens a
// different store page from the one the menu buttons open.
GUI.Box(new Rect((Screen.width / 100) * 25, (Screen.height / 100) * 25, (Screen.width / 100) * 50, (Screen.height / 100) * 50), "Please Rate This Application");
if (GUI.Button(new Rect((Screen.width / 100) * 27, (Screen.height / 100) * 60, (Screen.width / 100) * 20, (Screen.height / 100) * 10), "YES")) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.KidsLetslearn&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLktpZHNMZXRzbGVhcm4iXQ..");
}
if (GUI.Button(new Rect((Screen.width / 100) * 52, (Screen.height / 100) * 60, (Screen.width / 100) * 20, (Screen.height / 100) * 10), "NO")) {
Application.Quit();
}
GUI.Box(new Rect((Screen.width / 100) * 27, (Screen.height / 100) * 30, (Screen.height / 100) * 20, (Screen.height / 100) * 20), icon);
}

public virtual void Main() {
}
}
