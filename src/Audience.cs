/*
 * Each frame draws a random number and switches on exactly one of five Animator bool parameters
 * while clearing the other four, so the crowd animation can jump to a random state at any frame;
 * the Animator plays at a quarter of normal speed.
 */
using UnityEngine;

public class Audience : MonoBehaviour {

	public int rand;
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		anim.speed = .25f;
	}
	void Update()
		{
		// The integer overload of Random.Range excludes its upper bound, so rand runs 0 to 99 and
		// each 20-wide band below has a one-in-five chance; for example, 47 lands in the third
		// band and sets Bool1.
		rand = Random.Range(0,100);
		if(rand < 20)
		{
			anim.SetBool("Bool", true);
			anim.SetBool("Bool0", false);
			anim.SetBool("Bool1", false);
			anim.SetBool("Bool2", false); 
			anim.SetBool("Bool3", false); 
		}
		else if(rand >= 20 && rand < 40)
		{
			anim.SetBool("Bool", false);
			anim.SetBool("Bool0", true);
			anim.SetBool("Bool1", false);
			anim.SetBool("Bool2", false); 
			anim.SetBool("Bool3", false); 
		}
		else if(rand >= 40 && rand < 60)
		{
			anim.SetBool("Bool", false);
			anim.SetBool("Bool0", false);
			anim.SetBool("Bool1", true);
			anim.SetBool("Bool2", false); 
			anim.SetBool("Bool3", false);      
		 }
		 else if(rand >= 60 && rand < 80)
		 {
			anim.SetBool("Bool", false);
			anim.SetBool("Bool0", false);
			anim.SetBool("Bool1", false);
			anim.SetBool("Bool2", true); 
			anim.SetBool("Bool3", false);
		 }
		 else if(rand >= 80)
		 {
			anim.SetBool("Bool", false);
			anim.SetBool("Bool0", false);
			anim.SetBool("Bool1", false);
			anim.SetBool("Bool2", false); 
			anim.SetBool("Bool3", true); 
		 }
		
	} 
}
