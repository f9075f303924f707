/*
 * Empty MonoBehaviour; Start and Update do nothing.
 */
using UnityEngine;

public class HairColorScene1 : MonoBehaviour 
{

	void Start () 
	{

	}

	void Update () 
	{
		
	}
}
