/*
 * Moves the ancestor just below its hierarchy root downward at 10 units per second while landed is
 * false; landed starts true.
 */
using UnityEngine;

public class check : MonoBehaviour {
	private Transform rParent ;
	private float gravity = 10.0F;
	private bool landed = true;
	
	private void Start () {
		rParent = getParent(transform.parent);
		print(rParent);
	}
	
	/// <summary>
	/// For a parent chain C, B, A with A as root, returns B.
	/// </summary>
	private Transform getParent(Transform child){
		Transform temp = child ;
		 while(child.parent != null) {
			 temp = child ;
			child = child.parent  ;
		 }
		 return temp;
	}
	// Update is called once per frame
	private void Update () {
		if(!landed){
			Vector3 mover  = rParent.transform.position ;
			mover.y-= gravity*Time.deltaTime ;
			rParent.transform.position = mover ;
		}
	}
	
	void OnTriggerEnter (Collider other) {
		print("222222222222");
		if(other.tag == "Ground"){
			landed = true ;
			print("kkkkkkkkkkkkkkkkk");
		}
		
	}
}
