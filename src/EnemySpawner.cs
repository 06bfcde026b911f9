/*
 * At start, places one copy of the prefab at this object's pose.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {
    public GameObject prefab;

	void Start () {
        Instantiate(prefab, transform.position, transform.localRotation);
	}
}
