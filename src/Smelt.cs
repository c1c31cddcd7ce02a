using UnityEngine;



/// <summary>
/// Holds no behaviour; both callbacks are empty.
/// </summary>
public class Smelt : MonoBehaviour
{

	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

}
