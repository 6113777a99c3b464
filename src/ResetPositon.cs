/*
 * Holds two GameObject references; Reset and Update have empty bodies.
 */
using UnityEngine;

public class ResetPositon :MonoBehaviour {
	
	public GameObject g1;
	public GameObject g;

	public void  Reset ()
	{	
	}
	public void  Update (){
	}
}
