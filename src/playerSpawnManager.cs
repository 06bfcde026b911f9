/*
 * Keeps PlayerSpawner disabled until a downward ray within 1000 units hits something. It then
 * places this object 15 units above the hit and enables the spawner.
 */
using UnityEngine;

public class playerSpawnManager : MonoBehaviour {
    private bool aktif;
    private Transform target;
    private float mesafe;
	
	void Awake () 
    {
        GetComponent<PlayerSpawner>().enabled = false;
        aktif = false;
	}
	
	void Update()
    {
        RaycastHit _hit;
        // After one success aktif stops all further raycasts; a miss means another try next frame.
        if (!aktif)
        {
            if (Physics.Raycast(transform.position, Vector3.down , out _hit, 1000f)) 
            {
                transform.position = new Vector3(transform.position.x, _hit.point.y+15f, transform.position.z);
                GetComponent<PlayerSpawner>().enabled = true;
                aktif = true;
            }
        }
	}
}
