using UnityEngine;

/// <summary>
/// Model for daily tasks; it has no state or behaviour of its own.
/// </summary>
public class MissionModel : BaseModel
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
