/*
 * Moves a walking animal with its CharacterController while AnimLauncher reports it as moving,
 * pulling it down by gravity and keeping it on the z = 0 plane; the hitting flag set by
 * AnimTrigger switches the controller off.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class AnimalGrounding : MonoBehaviour {
	public float gravity = 15;
	CollisionFlags flags ;
	bool grounded ;
	CharacterController controller ;
	
	public float speed = 5f;
	
	[System.NonSerialized]
	public bool moving ;
	
	[System.NonSerialized]
	public bool hitting;
	
	Vector3 moveDirection = Vector3.zero;
	
	void  Start (){
		controller = GetComponent<CharacterController>();
		
		moving = false;
		moveDirection = Vector3.left * speed;
	}
	
	
	void Update () {
		if(hitting){
			GetComponent<CharacterController>().enabled = false;
		}else{
			GetComponent<CharacterController>().enabled = true;
		}
		if(moving){
			applyGravity();
			if(transform.position.z!=0){
				Vector3 currentPosition = transform.position;
				currentPosition.z = 0;
				transform.position = currentPosition;
			}
		}
	}
	void applyGravity(){
		// y only becomes more negative, by gravity times frame time; with gravity 15 it reaches
		// -15 after one second, while x stays at -speed.
		moveDirection.y -= gravity * Time.deltaTime;
		flags = controller.Move(moveDirection * Time.deltaTime);
		grounded = ((flags & CollisionFlags.CollidedBelow) != 0) ;
		
	}
}
