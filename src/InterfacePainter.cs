/*
 * At start, in scenes with build index 4, 9, 11 or 19 or named "Level winter", tints the sprite
 * dark blue, or near-white when WhiteFon is set, with alpha 0.3 unless DontChangeAlfa.
 */
using UnityEngine;

public class InterfacePainter : MonoBehaviour {

	public SpriteRenderer sprite;

	public bool DontChangeAlfa;

	public bool WhiteFon;

	// Use this for initialization
	void Start () {

		if ((Application.loadedLevel==4)|(Application.loadedLevel==9)|(Application.loadedLevel==11)|(Application.loadedLevel==19)|(Application.loadedLevelName=="Level winter")) {

			Color temp = sprite.color;
			if (WhiteFon==false)
				{temp.r=0;temp.g=0;temp.b=0.3f;}
			if (WhiteFon==true)
				{temp.r=0.9f;temp.g=0.9f;temp.b=1f;}
			if (DontChangeAlfa==false) {temp.a=0.3f;}
			sprite.color=temp;
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
