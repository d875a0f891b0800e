using UnityEngine;

public class Dots : MonoBehaviour {
	public float big;
	// Use this for initialization
	void Start () {
	big=0;
	transform.localScale = new Vector3(0, 0, 0);
	}
	// Update is called once per frame
	void Update () {
		// big grows 0.0015 per frame from 0, so only around step 33 (about 0.0495) falls in this
		// window. Each dot spawns one copy, which restarts at scale 0 in its own Start.
		if(big>=.048 && big<=.05)
		{
			GameObject clone;
			// Instantiate a clone at the same position  
			clone = Instantiate (gameObject, transform.position, Quaternion.identity) as GameObject;
			clone.name="Dots";
			// The parent must exist; the copy shares the parent and its rotation.
			clone.transform.parent=gameObject.transform.parent.transform;
			clone.transform.rotation=clone.transform.parent.transform.rotation;
		}
		if(big >= .095f)
		{
			Destroy(gameObject);
		}
		else{big+=.0015f;
			transform.localScale = new Vector3(big,big,big);
		}
	
	}
}
