using UnityEngine;

public class Example : MonoBehaviour {

	public GameObject dot;
	Vector3 vec=Vector3.zero;

	float sx;
	float previousx;
	float previousy;


	// Use this for initialization
	void Start () {
		previousy=transform.position.y;
		previousx=transform.position.x;

	}
	
	// Update is called once per frame
	void Update () {

		// Drops a dot each time the object has moved at least 2 units right; vertical movement
		// alone spawns none.
		if((previousx+2f)<=transform.position.x){

			Instantiate(dot,transform.position,Quaternion.identity);
			previousy=transform.position.y;
			previousx=transform.position.x;

		}
			
	}

}
