/*
 * Holds an empty playsound method; nothing here plays audio or reacts to input.
 */
using UnityEngine;

public class buttonSounds : MonoBehaviour 
{

    void Start() 
	{
	
	}
	
	
    void Update() 
	{
	
	}
	
    void playsound() 
	{
		
	}
}//EOC
