/*
 * Declares a MonoBehaviour whose Start and Update callbacks have empty bodies.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;


public class EquipDressCommand : MonoBehaviour
{


	void Start ()
	{
	
	}
	
	
	void Update ()
	{
	
	}
}
