/*
 * Each tap on the TargetNumber object plays numberSound[index] and its Amove animation. Reset
 * rewinds that animation, applies numberImg[index], destroys numberImgContainer[index] and
 * advances index. When index reaches 20, Update loads scene 0.
 */
using UnityEngine;

public class Simplenumber :MonoBehaviour{

	public Animation anim;
	Transform t;
	bool tap;
	public Material[] numberImg;
	Ray ray;
	RaycastHit hit;
	public AudioClip[] numberSound;
	int delay =2;
	public AudioClip startSound;
	public GameObject[] numberImgContainer;
	int index;
	public void Start()
	{
		audio.PlayOneShot(startSound);
		t = transform;
		tap = false;
		index = 0;
	}
	public void Update()
	{
		if(Input.GetKey(KeyCode.Escape) || index == 20)
			Application.LoadLevel(0);
		// A touch that begins sets tap, and tap is cleared only when the ray hits the target.
		if(Input.touchCount>0)
		{
			UnityEngine.Touch t = Input.GetTouch(0);
			if(t.phase == TouchPhase.Began)
			tap = true;
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Input.GetMouseButtonUp(0) || tap)
			if(Physics.Raycast(ray,out hit) && hit.transform.name == "TargetNumber")
			{
				audio.volume = 1f;
				audio.pitch = 1f;
				audio.PlayOneShot(numberSound[index]);
				anim = hit.transform.animation;

				anim.Play("Amove");
				tap = false;
			}
		
		if(Input.GetKey(KeyCode.Escape) || index>=20)
			Application.LoadLevel(0);
	}
	
	public void Reset()
	{
		// Sample applies the rewound pose before Stop.
		anim["Amove"].time = 0;
		anim.Sample();
		anim.Stop("Amove");
		gameObject.renderer.material = numberImg[index];
		Destroy(numberImgContainer[index]);
		index++;
	}
	
	public float Delay(float arg)
	{
		if (arg>0)
			arg-=Time.deltaTime;
		else
			arg=0;
		return arg;
	}
}
