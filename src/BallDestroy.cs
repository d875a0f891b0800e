using UnityEngine;

public class BallDestroy : MonoBehaviour {
	public GameObject burstEffect;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//for ball destruction effect.
	void OnTriggerEnter(Collider any)
	{
		if(any.gameObject.tag=="Ball")
		{
			 
		// The burst is placed where the ball was before the ball is destroyed; the burst removes
		// itself after two seconds.
		GameObject particle = (GameObject)Instantiate(burstEffect);
		particle.transform.position = (any.gameObject).transform.position;
		Destroy(any.gameObject);
		Destroy(particle,2f);
		}
	}
}
