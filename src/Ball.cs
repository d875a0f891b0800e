using UnityEngine;
using System.Collections;

public class Ball : MonoBehaviour {
	public bool active=true;
	public bool busy;
	public bool resetThrow;
	public GameObject upperT;
	public GameObject lowerT;
	public bool isLower;
	public GameObject bounce;
	public int bounceCounter; 
	// Use this for initialization
	void Start () {
		bounceCounter=0;
		active=true;
		busy=false;
		bounce=Resources.Load<GameObject>("bounce");
	}
	
	// Update is called once per frame
	void Update () {
		// resetThrow can be set from outside; the cancel then runs here on the next frame.
		if (resetThrow){
			ThrowCancel();
			resetThrow=false;
		}
	}
	//for shooting of the ball.
	public void Shoot()
	{
		active = false;
		busy=true;
		//for target shooting level, replace the ball after a delay.
		if(Application.loadedLevel==25 || Application.loadedLevel==26)
		{
			Debug.Log("replacing ball");
			// active goes back to true so Place repositions the ball. Place is stopped by name
			// first, so a second shot restarts the ten second wait instead of running two timers.
			active =true;
			StopCoroutine("Place");
			StartCoroutine("Place");
		}
		else{StartCoroutine("EraseBall");}
	}
	IEnumerator Place()
	{
		yield return new WaitForSeconds(10);
		// The ball is moved back only while active is still true; otherwise it is just marked not
		// busy.
		if(active)
		{ 
			// isLower picks which of the two start points the ball returns to.
			if(isLower){transform.position=lowerT.transform.position;
				transform.rigidbody.velocity=Vector3.zero;
			}
			else
			{
				transform.position=upperT.transform.position;
				transform.rigidbody.velocity=Vector3.zero;
			}}
		else{busy=false;}
	}
	// erase ball from scene if not in target level.
	IEnumerator EraseBall()
	{
		yield return new WaitForSeconds(10);
		Destroy(gameObject);
	}
	//for throw cancelation if not withing bounds
	public void ThrowCancel()
	{
		Debug.Log("cancel throw,replace ball");
		transform.rigidbody.velocity=Vector3.zero;
		active=true;
		busy=false;
		bounceCounter=0;
		if(isLower)
			{
				transform.position=lowerT.transform.position;
				transform.rigidbody.velocity=Vector3.zero;
			}
			else
			{
				transform.position=upperT.transform.position;
				transform.rigidbody.velocity=Vector3.zero;
			}
		resetThrow=false;
	}
	//for bounce effect.
	void OnCollisionEnter(Collision any)
	{
		// Other balls and NoBounce objects make no effect. The counter allows values 0 to 6
		// through, so at most seven bursts, and only ThrowCancel resets it.
		if(any.gameObject.tag!="Ball" && any.gameObject.tag!="NoBounce" && bounceCounter<=6){
			GameObject particle;
			particle = Instantiate (bounce,transform.position, Quaternion.identity)as GameObject;
			bounceCounter++;	
			Destroy(particle,1);
	}}
}
