/*
 * The activate and deactivate methods and both physics callbacks have empty bodies, so this
 * component changes no behaviour.
 */
using UnityEngine;

public class SlideCollider : MonoBehaviour 
{

    void Start() 
	{
	
	}
	

    void Update() 
	{
	
	}
	
    public void activate() 
	{
		
	}
    public void deactivate() 
	{
		
		
	}
	
    public void OnTriggerEnter(Collider other) 
	{
		

	}
	
    public void OnCollisionEnter(Collision collision) 
	{
		
	}
}//EOC
