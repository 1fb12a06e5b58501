using UnityEngine;

public class BallPhysics : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A one-off impulse along +X at start. It needs a Rigidbody on this object.
		transform.GetComponent<Rigidbody>().AddForce(new Vector3(6f, 0), ForceMode.Impulse);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
