/*
 * Moves a CharacterController forward at 15 units per second along x while looping the run
 * animation. Start puts slide, fumble and jump clips on higher layers so they override run and
 * idle when played. It then stops all clips so Update's cross-fade starts run from rest.
 */
using UnityEngine;

public class Justrun : MonoBehaviour {
	private  CharacterController controller;
	private Vector3 moveDirection = new Vector3(15f,0,0);
	
	
	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController>();
		
		animation.wrapMode = WrapMode.Loop;
		
		animation["run"].layer = -1;
		animation["idle"].layer = -1;
		animation.SyncLayer(-1);
		
		
		animation["slide"].layer = 5;
		
		animation["fumble"].layer = 7;
		animation.SyncLayer(7);
		animation["fumble"].wrapMode = WrapMode.Once;
		
		animation["jumptakeoff"].layer = 10;
		animation["jumptakeoff"].wrapMode = WrapMode.ClampForever;
		animation.SyncLayer(10);
		
		animation["jumpfloat"].layer = 10;
		animation["jumpfloat"].wrapMode = WrapMode.Loop;
		
		animation["run"].speed = 0.7f;
		
		animation.Stop();

	}
	
	// Update is called once per frame
	void Update () {

		animation.CrossFade("run");

		controller.Move(moveDirection * Time.deltaTime);


	}



}
