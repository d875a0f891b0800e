using UnityEngine;
using System.Collections;

public class IntroScript : MonoBehaviour {
	public GameObject buzzerfx;
	public GameObject buzzer;

	
	// Use this for initialization
	void Start () {
		
		///specifies fresh run
		///Used in GUIScript also
		PlayerPrefs.SetInt("Coming_from_game: ", 0);
		
		
		
		// Writes the fresh-run flag at once rather than waiting for exit.
		PlayerPrefs.Save();
		StartCoroutine("Switch");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator Switch()
	{
		// Buzzer plays at 10 s, then the menu loads one second later.
		yield return new WaitForSeconds(10);
		buzzer = Instantiate(buzzerfx, transform.position, Quaternion.identity)as GameObject;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Menu");
	}
}
