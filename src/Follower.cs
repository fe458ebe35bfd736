using UnityEngine;

public class Follower : MonoBehaviour {

	public float speed=1;
	public Transform target;
	Transform _tr;
	// Use this for initialization
	void Start () 
	{
        _tr = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Closes speed * deltaTime of the remaining gap each frame, for example 1 * 0.02 = 2% at
        // 50 fps, so it eases in.
        _tr.position=Vector3.Lerp(_tr.position,target.position,speed*Time.deltaTime);	
	}
}
