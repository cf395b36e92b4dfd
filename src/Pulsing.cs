using UnityEngine;

public class Pulsing : MonoBehaviour {
	
	SpriteRenderer sprite;
	
	public float speed;
	public float min;
	public float max;
	
	public float A;
	public bool bl=true;
	
	void Start () {
	sprite=gameObject.GetComponent<SpriteRenderer>();
	}
	
	
	void Update () {
		
		// A moves toward max, then back toward min. The direction flips only after a bound is
		// crossed, so A can overshoot by one frame's step.
		if (bl){
			A+=Time.deltaTime * speed;
		} else {
			A+=-Time.deltaTime * speed;
		}
		
		if(A>=max){
			bl=false;
		}
		
		if(A<=min){
			bl=true;
		}	
		
		Color bk=sprite.color;
		// Alpha is A kept within 0..1, so min and max set the fade range.
		bk.a=Mathf.Clamp(A,0,1);
		sprite.color=bk;
	}
}
