/*
 * Finds and caches the single scene object of type T on first access, logging an error when none
 * exists.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	// インスタンス参照用
	private static T instance;
	
	// 外部から参照するためのもの
	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (T) FindObjectOfType (typeof(T));
				
				if (instance == null)
				{
					Debug.LogError (typeof(T) + "is nothing");
				}
			}
			
			return instance;
		}
	}
}
