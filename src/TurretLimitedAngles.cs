/*
 * Points a turret with a limited arc at the nearest enemy inside its angle window and range.
 * Update picks the target, and LateUpdate fires after every Update, so each shot uses the target
 * chosen in the same frame. Each shot uses one of the shared CarShoot.currentBK count, and no shot
 * fires when that count is zero.
 */
using UnityEngine;

public class TurretLimitedAngles : MonoBehaviour {

	public GameObject bullet;
	public float angleMin;
	public float angleMax;
	
	public Transform spawner;

	private Transform target;

	public float kd;

	public float dist;

	private float curkd;

	public AudioSource shoot;
	
	void Start (){
		shoot.volume = MainMenu.sound*0.3f;
	}
	
	void LateUpdate () {

		curkd -= Time.deltaTime;
		
		if(curkd<=0){
			if(target!=null){
				if(CarShoot.currentBK>0){
					Shoot();
				}
			}
		}
	}
	
	void Update () {
		float tmpdist = dist;
		float distmin = 100;
		target=null;
		// Rotation resets every frame, so with no target the turret returns to its default facing.
		transform.rotation =  Quaternion.AngleAxis(0, Vector3.forward);
		
		GameObject[] arrayOfTargets= GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject currentMonster in arrayOfTargets) {
			Vector3 rotation = (currentMonster.transform.position - transform.position);
			if(rotation != Vector3.zero)
			{
				float rotz = Mathf.Atan2(-rotation.x, rotation.y) * Mathf.Rad2Deg;
				
				// rotz is 0 straight up and grows counterclockwise. With angleMin -45 and angleMax
				// 45, only enemies within 45 degrees of up qualify, and the bounds themselves are
				// excluded.
				if(rotz>angleMin && rotz<angleMax){

					// The angle is measured from the turret's position, but distance is measured
					// from the spawner.
					float newdist = Vector3.Distance(spawner.position, currentMonster.transform.position);
					if(newdist<distmin&&newdist<tmpdist)
					{
						distmin=newdist;
						target = currentMonster.transform;
						
						transform.rotation =  Quaternion.AngleAxis(rotz+90, Vector3.forward);
						
					}
					
				}
			}
		}
	}
	
	void Shoot(){
		Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), spawner.rotation);
		curkd = kd;
		CarShoot.currentBK-=1;
		shoot.Play();
	}
}
