/*
 * On start, runs a coroutine that disables patrolling, waits 1.2 seconds for the death animation,
 * stops the die and idle clips on the enemy, then destroys the model.
 */
using UnityEngine;
using System.Collections;

public class dieanimation : MonoBehaviour 
{
	public MarineTroopHitDownToRun marine;
	public AnimationClip die;
	public AnimationClip idle;
	public AnimationClip attack;
	public Transform enemy;
	public GameObject model;
	public PatrolBehavior PatrolBehaviorVar;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(stops());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator stops() 
	{
		PatrolBehaviorVar.enabled = false;
		yield return new WaitForSeconds(1.2f);
		enemy.animation.Stop(die.name);
		enemy.animation.Stop(idle.name);
		yield return new WaitForSeconds(0.009f);
		Destroy(model);
	}
	
}
