/*
 * Each tap on the Targetabc object plays abcSound[index] and its Amove animation. Reset rewinds
 * the animation, swaps the material, destroys abcContainer[index] and advances index. At 26,
 * Update plays endsound and loads scene 0.
 */
using UnityEngine;

public class Touch : MonoBehaviour 
{
	public AudioClip endsound;
	public Animation anim;
	Transform t;
	bool tap;
	public Material[] abc;
	Ray ray;
	RaycastHit hit;
	public AudioClip[] abcSound;
	bool end =false;
	public GameObject[] abcContainer;
	int index;
	public AudioClip backSound;
	public void Start()
	{
		audio.PlayOneShot(backSound);
		t = transform;
		tap = false;
		index = 0;
	}
	public void Update()
	{
		if(Input.GetKey(KeyCode.Escape) || index>=26)
		{
			if(index>=26)
			{
				end= true;
				audio.PlayOneShot(endsound);
			}
			Application.LoadLevel(0);
		}
		if(Input.touchCount>0)
		{
			UnityEngine.Touch t = Input.GetTouch(0);
			if(t.phase == TouchPhase.Began)
			tap = true;
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Input.GetMouseButtonUp(0) || tap)
			if(Physics.Raycast(ray,out hit) && hit.transform.name == "Targetabc")
			{
				audio.volume = 1f;
				audio.pitch = 1f;
				audio.PlayOneShot(abcSound[index]);
				anim = hit.transform.animation;
				anim.Play("Amove");
				tap = false;
			}
		
	}
	
	public void Reset()
	{
		anim["Amove"].time = 0;
		anim.Sample();
		anim.Stop("Amove");
		// Reads one ahead of index: the Reset with index 25 uses abc[26], so abc needs 27
		// materials.
		gameObject.renderer.material = abc[index+1];
		Destroy(abcContainer[index]);
		index++;
	}
}
