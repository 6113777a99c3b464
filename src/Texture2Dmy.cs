/*
 * Adds a GUITexture to obj in Start, showing img in a 20-pixel square inset at (20, 20).
 */
using UnityEngine;

public class Texture2Dmy : MonoBehaviour
{
	public Texture img;
	public GameObject obj;
	
	public void Start ()
	{
		obj.AddComponent(typeof(GUITexture)); 
   		obj.guiTexture.pixelInset = new Rect(20,20,20,20); 
    	obj.guiTexture.texture = img;
	}
	public void Update ()
	{
	}
	public void OnGUI() {
		
	}
}
