/*
 * Moves the object along its local up axis at BulletSpeed units per second.
 */
using UnityEngine;

public class MoveBullet : MonoBehaviour
{
	public float BulletSpeed = 15f;

	void FixedUpdate ()
	{
		transform.Translate (Vector2.up * Time.deltaTime * BulletSpeed, Space.Self);
	}
}
