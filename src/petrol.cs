/*
 * Tints this object's sprite each frame from MainMenu's petrol values; the first matching branch
 * wins.
 */
using UnityEngine;

public class petrol : MonoBehaviour {
	public SpriteRenderer PetrolIcon;
	
	void Start () {
	PetrolIcon=gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
	if(MainMenu.petrol==MainMenu.MAXpetrol){
	PetrolIcon.color=new Color(0,1,0);
	}
	else if(MainMenu.petrol<MainMenu.curPetrol){
	PetrolIcon.color=new Color(1,0.2f,0.2f);
	}
	else if(MainMenu.petrol<50){
	PetrolIcon.color=new Color(1,1,0);
	}
		else {
	PetrolIcon.color=new Color(0.5f,1,0);
	}
	}
}
