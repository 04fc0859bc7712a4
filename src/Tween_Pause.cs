using UnityEngine;

/// <summary>
/// Holds only a static reference to itself; it does nothing else.
/// </summary>
public class Tween_Pause : MonoBehaviour {

	public static Tween_Pause myScript;

	void Awake (){ 
		myScript = this;
	} 
	// Use this for initialization
	void Start () 
	{
	
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
