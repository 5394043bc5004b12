using UnityEngine;

/// <summary>
/// Holds a pickup prefab and a drop probability; no behaviour of its own.
/// </summary>
public class MunitionsLoot : MonoBehaviour {
	public GameObject munitions;
	public float probability;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
