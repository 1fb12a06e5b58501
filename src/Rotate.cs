/*
 * Spins the object about its y axis at 100 degrees per second, starting from its initial rotation.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	void Start(){
		angle = transform.eulerAngles;
	}

	Vector3 angle;
	void Update () {
        angle.y += Time.deltaTime * 100.0f;
        transform.eulerAngles = angle;
    }
}
