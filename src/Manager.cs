using UnityEngine;
using DG.Tweening;

/// <summary>
/// Start and Update are empty; subclasses define their own Unity message methods.
/// </summary>
public class Manager : Base, IManager {

	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
