using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

using IXVEVO;
using Equip;

public class EquipDressCommand : MonoBehaviour
{


	void Start ()
	{
	
	}
	
	
	void Update ()
	{
	
	}
}
