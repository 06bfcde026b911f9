/*
 * Bundles position, direction and normal vectors with an integer damage amount and a string ID.
 */
using UnityEngine;

public struct DamagePackage 
{
	public Vector3 Position;
	public Vector3 Direction;
	public Vector3 Normal;
	
	public int Damage;
	
	public string ID;
}
