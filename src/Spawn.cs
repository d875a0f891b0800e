using UnityEngine;

public class Spawn : MonoBehaviour {
	public GameObject ball;  //ball prefab.
	public float force;
	public bool stopMouse;  //set by GuiScript to stop the ball firing while paused.

	// Update is called once per frame
	void Update () {
		//for firing a ball along the click's ray.
		if(Input.GetMouseButtonDown(0) && !stopMouse)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			GameObject clone = Instantiate(ball, transform.position, Quaternion.identity) as GameObject;
			clone.rigidbody.AddForce(ray.direction*force, ForceMode.Impulse);
			clone.GetComponent<Ball>().Shoot();
		}
	}
}
