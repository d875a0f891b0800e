/*
 * Plays a timed intro: after five seconds the tear plane appears, after five more the two boxes
 * are removed, a buzzer effect spawns and the GUI shows, and after five more the cloth is
 * destroyed; pressing any key skips straight to the Menu scene.
 */
using UnityEngine;
using System.Collections;

public class Intro : MonoBehaviour {

	public GameObject tearplane;
	public GameObject boxL;
	public GameObject boxR;
	public GameObject cloth;
	
	public GameObject buzzerfx;
	public GameObject gui;
	private GameObject buzzer;
	// Use this for initialization
	void Start () {
		StartCoroutine("Begin");
		
	}
	
	// Update is called once per frame
	void Update () {
if (Input.anyKey)
		Application.LoadLevel ("Menu");
	}
	IEnumerator Begin()
	{
		yield return new WaitForSeconds(5);
		tearplane.SetActive(true);
		yield return new WaitForSeconds(5);
		Destroy(boxL);
		Destroy(boxR);
		buzzer = Instantiate(buzzerfx, transform.position, Quaternion.identity)as GameObject;
		gui.SetActive(true);
		yield return new WaitForSeconds(5);
		Destroy(cloth);
	}
}
