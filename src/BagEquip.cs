using UnityEngine;
using PureMVC.Interfaces;
    
/// <summary>
/// This component holds no state or behaviour.
/// </summary>
public class BagEquip : MonoBehaviour {

	public BagEquip ()
	{
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
