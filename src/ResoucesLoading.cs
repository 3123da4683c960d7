/*
 * Clones the asset registered under a name; the as cast gives null for any clone that is not a
 * GameObject.
 */
using UnityEngine;

public class ResoucesLoading {
	public static readonly ResoucesLoading Instance = new ResoucesLoading();

	public GameObject Instantiate(string name) {
		return Object.Instantiate(Resources.Load(name)) as GameObject;
	}
}
