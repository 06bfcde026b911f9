/*
 * Keeps ItemSpawner disabled until a downward ray within 1000 units hits something. It then sets
 * this object 0.5 above the hit and enables the spawner.
 */
using UnityEngine;

public class itemSpawnManager : MonoBehaviour {
    private bool aktif;
    private Transform target;
    private float mesafe;
	
	void Awake () 
    {
        GetComponent<ItemSpawner>().enabled = false;
        aktif = false;
	}
	
	void Update()
    {
        RaycastHit _hit;
        // aktif makes placement happen once; with no hit, the ray is retried every frame.
        if (!aktif)
        {
            if (Physics.Raycast(transform.position, Vector3.down , out _hit, 1000f)) 
            {
                transform.position = new Vector3(transform.position.x, _hit.point.y+0.5f, transform.position.z);
                GetComponent<ItemSpawner>().enabled = true;
                aktif = true;
            }
        }
	}
}
