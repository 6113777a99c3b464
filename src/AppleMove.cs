/*
 * Runs a letter-matching round. A target letter bounces around the upper screen, while four
 * buttons below offer it alongside three decoys, and a face button turns happy or sad after each
 * pick. Start and MyRondom both draw the target rand, the decoys a, b and c, and the slot choice.
 * They then give the target's textures to that slot and the decoys to the other three. A correct
 * pick starts a new round through MyRondom, and a wrong one plays snd. Update moves the bouncing
 * letter one pixel per axis each frame and reverses it at fixed screen fractions.
 */
using UnityEngine;

[System.Serializable]
public class AppleMove : MonoBehaviour {
private  int top = 0;

private  int left = 0;

private  int rand = 0;

private  int choice = 0;

private  int mytop = 0;

private  int myleft = 0;

private  int width = 0;

private  int height = 0;

public GUIStyle mystyle ;

public GUIStyle amystyle ;

public GUIStyle bmystyle ;

public GUIStyle cmystyle ;

public GUIStyle dmystyle ;

public GUIStyle sadstyle ;

public Texture[] abc ;

public Texture[] apple ;

public Texture[] abcpress ;

public Texture[] sadimg ;

public Texture[] happyimg ;

private  bool leftwall ;

private  bool rightwall ;

private  bool up ;

private  bool down ;

// Sound
public AudioClip[]  abcSound ;

public AudioClip  snd ;

public virtual void Start() {
// Both sides come from screen width, so the answer buttons stay square. With a width of 800 this
// gives 8 * 12 = 96.
width = (Screen.width / 100) * 12;
height = (Screen.width / 100) * 12;
mytop = (Screen.height / 100) * 80;
myleft = (Screen.width / 100) * 14;
sadstyle.normal.background = (happyimg[1] as Texture2D);
// The bouncing letter starts at (125, 125), with up and rightwall set so that top and left both
// grow.
top = 125;
left = 125;
up = true;
leftwall = false;
down = false;
rightwall = true;
// Random.Range with ints excludes its maximum, so rand is 0 to 24, a is 0 to 9, b is 11 to 16 and
// c is 18 to 24. The decoy ranges never overlap, so the decoys always differ from each other, and
// only a match with rand counts as a clash.
rand = Random.Range(0, 25);
var a = Random.Range(0, 10);
var b = Random.Range(11, 17);
var c = Random.Range(18, 25);
// The letter is spoken only when it is kept; on a clash MyRondom speaks the new one.
if (rand != a && rand != b && rand != c) {
audio.PlayOneShot(abcSound[rand] );
}
// choice is 1 to 4 and picks which of amystyle to dmystyle holds the target; the decoys fill the
// other three slots in a fixed order per case.
choice = Random.Range(1, 5);
switch(choice) {
case 1 :
amystyle.normal.background = (abc[rand] as Texture2D);
amystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
bmystyle.normal.background = (abc[a] as Texture2D);
cmystyle.normal.background = (abc[b] as Texture2D);
dmystyle.normal.background = (abc[c] as Texture2D);
bmystyle.active.background = (abcpress[a] as Texture2D);
cmystyle.active.background = (abcpress[b] as Texture2D);
dmystyle.active.background = (abcpress[c] as Texture2D);
} else {
// On a clash MyRondom draws everything again, including rand and choice.
MyRondom();
}
break;
case 2 :
bmystyle.normal.background = (abc[rand] as Texture2D);
bmystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
amystyle.normal.background = (abc[a] as Texture2D);
cmystyle.normal.background = (abc[b] as Texture2D);
dmystyle.normal.background = (abc[c] as Texture2D);
amystyle.active.background = (abcpress[a] as Texture2D);
cmystyle.active.background = (abcpress[b] as Texture2D);
dmystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
case 3 :
cmystyle.normal.background = (abc[rand] as Texture2D);
cmystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
bmystyle.normal.background = (abc[a] as Texture2D);
amystyle.normal.background = (abc[b] as Texture2D);
dmystyle.normal.background = (abc[c] as Texture2D);
bmystyle.active.background = (abcpress[a] as Texture2D);
amystyle.active.background = (abcpress[b] as Texture2D);
dmystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
case 4 :
dmystyle.normal.background = (abc[rand] as Texture2D);
dmystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
bmystyle.normal.background = (abc[a] as Texture2D);
cmystyle.normal.background = (abc[b] as Texture2D);
amystyle.normal.background = (abc[c] as Texture2D);
bmystyle.active.background = (abcpress[a] as Texture2D);
cmystyle.active.background = (abcpress[b] as Texture2D);
amystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
default:
break;
}
}

public virtual void Update() {
if (Input.GetKey(KeyCode.Escape)) {
Application.LoadLevel(0);
}
// This is set every frame, so the moving button always shows the current target, including right
// after MyRondom changes rand.
mystyle.normal.background = (abc[rand] as Texture2D);
// GUI rects measure y downward, so up means top grows and the letter moves down the screen until
// it reaches 40% of the height. With a height of 600, top swings between 30 and 240.
if (top >= (Screen.height / 100) * 40) {
if (rightwall) {
down = true;
up = false;
} else {
down = true;
up = false;
}
}
if (top <= (Screen.height / 100) * 5) {
if (rightwall) {
down = false;
up = true;
} else {
down = false;
up = true;
}
}
// In the same way, leftwall means moving left after touching 80% of the width, and rightwall means
// moving right after touching 5%.
if (left >= (Screen.width / 100) * 80) {
if (up) {
leftwall = true;
rightwall = false;
} else {
leftwall = true;
rightwall = false;
}
}
if (left <= (Screen.width / 100) * 5) {
if (up) {
rightwall = true;
leftwall = false;
} else {
rightwall = true;
leftwall = false;
}
}
// Each branch moves one pixel per axis per frame, so the speed follows the frame rate.
if (up && rightwall) {
top ++;
left ++;
} else if (up && leftwall) {
top ++;
left --;
} else if (down && leftwall) {
top --;
left --;
} else if (down && rightwall) {
left ++;
top --;
}
Debug.Log("left : " + left);
}

public virtual void OnGUI() {
// The moving button is square, 20% of the screen width on each side, and its press is not checked.
GUI.Button(new Rect(left, top, (Screen.width / 100) * 20, (Screen.width / 100) * 20), string.Empty, mystyle );
// With a width of 800, myleft is 112, so the answer buttons sit at x 112, 224, 336 and 448 and the
// face sits at 570.
GUI.Button(new Rect(myleft * 5 + 10, mytop, height + 5, height + 5), string.Empty, sadstyle );
// A press compares the button's slot number with choice. A match starts a new round and shows one
// of happyimg 0 to 3. A miss keeps the round, plays snd and shows one of sadimg 0 to 6.
if (GUI.Button(new Rect(myleft, mytop, width, height), string.Empty, amystyle )) {
if (choice == 1) {
MyRondom();
sadstyle.normal.background = (happyimg[Random.Range(0, 4)] as Texture2D);
} else {
audio.PlayOneShot(snd );
sadstyle.normal.background = (sadimg[Random.Range(0, 7)] as Texture2D);
}
}
if (GUI.Button(new Rect(myleft * 2, mytop, width, height), string.Empty, bmystyle )) {
if (choice == 2) {
MyRondom();
sadstyle.normal.background = (happyimg[Random.Range(0, 4)] as Texture2D);
} else {
audio.PlayOneShot(snd );
sadstyle.normal.background = (sadimg[Random.Range(0, 7)] as Texture2D);
}
}
if (GUI.Button(new Rect(myleft * 3, mytop, width, height), string.Empty, cmystyle )) {
if (choice == 3) {
MyRondom();
sadstyle.normal.background = (happyimg[Random.Range(0, 4)] as Texture2D);
} else {
audio.PlayOneShot(snd );
sadstyle.normal.background = (sadimg[Random.Range(0, 7)] as Texture2D);
}
}
if (GUI.Button(new Rect(myleft * 4, mytop, width, height), string.Empty, dmystyle )) {
if (choice == 4) {
MyRondom();
sadstyle.normal.background = (happyimg[Random.Range(0, 4)] as Texture2D);
} else {
audio.PlayOneShot(snd );
sadstyle.normal.background = (sadimg[Random.Range(0, 7)] as Texture2D);
}
}
}

/// <summary>
/// Draws a new round. Unlike Start, it speaks the target only inside the no-clash branch. On a
/// clash it calls itself until a draw has no clash, and that last call sets all four slots and
/// plays the letter.
/// </summary>
public virtual void MyRondom() {
rand = Random.Range(0, 25);
var a = Random.Range(0, 10);
var b = Random.Range(11, 17);
var c = Random.Range(18, 25);
choice = Random.Range(1, 5);
switch(choice) {
case 1 :
// The target's textures are set before the clash check; a clash leads to a call that rewrites all
// four slots anyway.
amystyle.normal.background = (abc[rand] as Texture2D);
amystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
audio.PlayOneShot(abcSound[rand] );
bmystyle.normal.background = (abc[a] as Texture2D);
cmystyle.normal.background = (abc[b] as Texture2D);
dmystyle.normal.background = (abc[c] as Texture2D);
bmystyle.active.background = (abcpress[a] as Texture2D);
cmystyle.active.background = (abcpress[b] as Texture2D);
dmystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
case 2 :
bmystyle.normal.background = (abc[rand] as Texture2D);
bmystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
audio.PlayOneShot(abcSound[rand] );
amystyle.normal.background = (abc[a] as Texture2D);
cmystyle.normal.background = (abc[b] as Texture2D);
dmystyle.normal.background = (abc[c] as Texture2D);
amystyle.active.background = (abcpress[a] as Texture2D);
cmystyle.active.background = (abcpress[b] as Texture2D);
dmystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
case 3 :
cmystyle.normal.background = (abc[rand] as Texture2D);
cmystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
audio.PlayOneShot(abcSound[rand] );
bmystyle.normal.background = (abc[a] as Texture2D);
amystyle.normal.background = (abc[b] as Texture2D);
dmystyle.normal.background = (abc[c] as Texture2D);
bmystyle.active.background = (abcpress[a] as Texture2D);
amystyle.active.background = (abcpress[b] as Texture2D);
dmystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
case 4 :
dmystyle.normal.background = (abc[rand] as Texture2D);
dmystyle.active.background = (abcpress[rand] as Texture2D);
if (rand != a && rand != b && rand != c) {
audio.PlayOneShot(abcSound[rand] );
bmystyle.normal.background = (abc[a] as Texture2D);
cmystyle.normal.background = (abc[b] as Texture2D);
amystyle.normal.background = (abc[c] as Texture2D);
bmystyle.active.background = (abcpress[a] as Texture2D);
cmystyle.active.background = (abcpress[b] as Texture2D);
amystyle.active.background = (abcpress[c] as Texture2D);
} else {
MyRondom();
}
break;
default:
break;
}
}

public virtual void Main() {
}
}
