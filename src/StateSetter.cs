using UnityEngine;

/// <summary>
/// Each physics step, copies this Animator's Action bool to every Animator in animators.
/// </summary>
public class StateSetter : MonoBehaviour {

	public Animator[] animators;
	Animator _a;
	string key="Action";

	// Use this for initialization
	void Start () {
		_a=GetComponent<Animator>();
	}
	

	void FixedUpdate () {
		for(int i=0;i<animators.Length;i++)
		{
			animators[i].SetBool(key, _a.GetBool(key));
		}
	}
}
