using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Class: PoolObjects
/// Instances of an effect prefab, reused once their particles have ended
/// </summary>
public class PoolObjects : MonoBehaviour
{
	public GameObject prefab;
	List<GameObject> pool = new List<GameObject>();
	
	/// <summary>
	/// A ready instance of the prefab at that place.
	/// </summary>
	public virtual GameObject MakeGameObject (Vector3 position, Quaternion rotation)
	{
		GameObject go = null;
		
		foreach (GameObject instance in pool)
		{
			if( !instance.particleSystem.IsAlive() )
			{
				go = instance;
				break;
			}
		}
		
		if( go == null )
		{
			go = Instantiate(prefab, position, rotation) as GameObject;
			go.transform.parent = transform;
			pool.Add(go);
		}
		
		go.transform.position = position;
		go.transform.rotation = rotation;
		return go;
	}
}
