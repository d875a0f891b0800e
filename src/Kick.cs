/*
 * On a left click, casts a ray up to 50 units from the mouse and, if it hits a TriggerPlane, gives
 * this rigidbody an impulse at the hit point that pushes it away from that point.
 */
using UnityEngine;

public class Kick : MonoBehaviour {
	public float force;
	
	private RaycastHit hit;
	private Ray ray;
	
	private Vector3 forcedirection;
	
	void Update()
	{
		//for clicking on booms and pushing the ball.
		if(Input.GetMouseButtonDown(0)){
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit,50) && hit.collider.tag=="TriggerPlane"){
				forcedirection=transform.position-hit.point;  //vectors.
				forcedirection.Normalize();       // getting direction.
				rigidbody.AddForceAtPosition(forcedirection*force,hit.point,ForceMode.Impulse);	
			}
		}
	}
}
