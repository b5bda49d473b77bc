/*
 * Keeps the menu selection, 2 to 6 as CameraSc uses it, across scene loads, because
 * DontDestroyOnLoad keeps its object alive.
 */
using UnityEngine;

public class SelectSaver : SingletonMonoBehaviour<SelectSaver> {

    private float select = 2;

	// Use this for initialization
	void Awake () {
        DontDestroyOnLoad(gameObject);
	}

    public void SetSelect(float s)
    {
        select = s;
    }

    public float GetSelect()
    {
        return select;
    }
}
