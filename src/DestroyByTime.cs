/*
 * Destroys its GameObject delay seconds after Start.
 */
using UnityEngine;

public class DestroyByTime : MonoBehaviour
{
	public float delay = 5f;

	void Start ()
	{
		Destroy (gameObject, delay);
	}
}
