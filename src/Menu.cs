/*
 * A menu that lays out eight image buttons in two columns; a press loads a scene, opens a store
 * page or quits. Start plays backsound once and derives the layout from the screen size, and OnGUI
 * reuses those numbers every frame. Escape quits.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {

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

public virtual void Start() {
audio.PlayOneShot(backsound );
// Height also comes from screen width, which keeps the buttons' shape. Integer division comes
// first, so an 800 by 480 screen gives width 240, height 64, top 72 and left 80.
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
// The right column starts at left + 1.25 * width, which is 380 in that example. The rows sit at
// top, top + 1.25h, top + 2.5h and top + 3h + h / 1.35, giving y 72, 152, 232 and about 311.
if (GUI.Button(new Rect(left, top, width, height), string.Empty, mystyle )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left, top + height + height / 4, width, height), string.Empty, mystyle1 )) {
// Scene numbers are indices in the build list; this menu reaches 2, 3 and 7.
Application.LoadLevel(2);
}
if (GUI.Button(new Rect(left, top + height * 2 + height / 2, width, height), string.Empty, mystyle2 )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left + width + width / 4, top + height + height / 4, width, height), string.Empty, mystyle3 )) {
Application.LoadLevel(3);
}
if (GUI.Button(new Rect(left + width + width / 4, top + height * 2 + height / 2, width, height), string.Empty, myshapes )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left + width + width / 4, top, width, height), string.Empty, mystyle4 )) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect(left + width + width / 4, top + height * 3 + height / 1.35f, width, height), string.Empty, myexit )) {
Application.Quit();
}
if (GUI.Button(new Rect(left, top + height * 3 + height / 1.35f, width, height), string.Empty, mypoems )) {
Application.LoadLevel(7);
}
}

/// <summary>
/// Nothing calls this. If it is drawn, NO quits the app and YES opens the store
/// page.
/// </summary>
public virtual void OnClose() {
// The box covers the middle half of the screen. YES and NO sit 60% down, at 27% and 52% across,
// and the icon box is square, sized from the screen height.
GUI.Box(new Rect((Screen.width / 100) * 25, (Screen.height / 100) * 25, (Screen.width / 100) * 50, (Screen.height / 100) * 50), "Please Rate This Application");
if (GUI.Button(new Rect((Screen.width / 100) * 27, (Screen.height / 100) * 60, (Screen.width / 100) * 20, (Screen.height / 100) * 10), "YES")) {
Application.OpenURL("https://play.google.com/store/apps/details?id=com.privatro.school&feature=search_result#?t=W251bGwsMSwxLDEsImNvbS5zc3NwLnNjaG9vbCJd");
}
if (GUI.Button(new Rect((Screen.width / 100) * 52, (Screen.height / 100) * 60, (Screen.width / 100) * 20, (Screen.height / 100) * 10), "NO")) {
Application.Quit();
}
GUI.Box(new Rect((Screen.width / 100) * 27, (Screen.height / 100) * 30, (Screen.height / 100) * 20, (Screen.height / 100) * 20), icon);
}

public virtual void Main() {
}
}
