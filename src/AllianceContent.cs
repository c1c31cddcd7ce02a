using UnityEngine;

/// <summary>
/// Empty content class with no behaviour of its own.
/// </summary>
public class AllianceContent : BaseUIContent
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
