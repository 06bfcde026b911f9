/*
 * Keeps EnemySpawner disabled until a downward ray finds ground and an object tagged Player is
 * within 60 units. Meanwhile it holds this object 15 units above the hit.
 */
using UnityEngine;

public class zombieSpawnManager : MonoBehaviour {
    private bool aktif;
    private Transform target;
    private float mesafe;
	
	void Awake () 
    {
        GetComponent<EnemySpawner>().enabled = false;
	}
	
	void Update()
    {
        RaycastHit _hit;
        if (!aktif)
        {
            if (Physics.Raycast(transform.position, Vector3.down , out _hit, 1000f)) 
            {
                transform.position = new Vector3(transform.position.x, _hit.point.y+15f, transform.position.z);
                try
                {
                    // If no Player is found, the lookup throws and the catch returns, so the check
                    // reruns next frame.
                    target = GameObject.FindGameObjectWithTag("Player").transform;
                }
                catch (System.Exception)
                {
                    return;
                }
                if (target)
                    mesafe = Vector3.Distance(target.position, transform.position);
                // Distance is remeasured each frame until within 60; then the spawner is enabled
                // once.
                if (mesafe < 60)
                {
                    GetComponent<EnemySpawner>().enabled = true;
                    aktif = true;
                }
            }
        }
	}
}
