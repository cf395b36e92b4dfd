using UnityEngine;

/// <summary>
/// Rocks the object around startAngle. curSpeed accelerates by inertiaSpeed per second toward
/// +Speed or -Speed, and V reverses at ±Angle, giving a smooth swing with overshoot.
/// </summary>
public class shaking : MonoBehaviour {
	
	void Start ()
	{
	}

	void Update ()
	{
		// Checking V as well stops V toggling every frame while the angle is still past the limit.
		if (curAngle > Angle & V) {V = false;}
		if (curAngle < -Angle & !V) {V = true;}

		if (V == true & curSpeed < Speed) {curSpeed += inertiaSpeed * Time.deltaTime;}
		if (V == false & curSpeed > -Speed) {curSpeed -= inertiaSpeed * Time.deltaTime;}

		curAngle += curSpeed * Time.deltaTime;
		transform.localRotation = Quaternion.Euler(0,0,startAngle + curAngle); 
	}
	public float startAngle;
	public float curAngle;
	public float Angle;

	public float curSpeed;
	public float Speed;
	public float inertiaSpeed;
	
	public bool V = true;
}
