/*
 * Redraws the LineRenderer every frame as a jagged bolt: vertex 0 is startPoint, then random steps
 * walk from this object's position toward endPoint until within 0.1 units, and the last vertex is
 * this object's position.
 */
using UnityEngine;

public class BlasterGenerator : MonoBehaviour {

	public Transform startPoint;
	public Transform endPoint;
	public float length=3;
	LineRenderer blaster;
	bool canShoot;
	float arcLength=0.4f;
	float arcVariation=0.5f;
	float inaccuracy=0.1f;
	// Use this for initialization
	void Start () 
	{
		canShoot=false;
		blaster = GetComponent<LineRenderer> ();
		blaster.SetWidth(0.1f,0.1f);
		blaster.SetVertexCount(1);
	}
	
	void Updates () 
	{
		blaster.SetPosition (0, startPoint.position);	
		blaster.SetPosition (1, endPoint.position);	
	}
	void Update()
	{
		Vector3 tr = transform.position;
		
		int j = 1;
		blaster.SetPosition (0, startPoint.position);
		
		// Each pass adds one vertex, raising the count before SetPosition so index j is valid.
		while (Vector3.Distance (endPoint.transform.position, tr) > 0.1f) 	
		{
			blaster.SetVertexCount (j + 1);
			var tmp = (endPoint.transform.position - tr);
			tmp.Normalize ();
			
			tmp = Randomize (tmp, inaccuracy);
			
			// Step length is random between 0.2 (0.4 × 0.5) and 0.4 units.
			tmp *= Random.Range (arcLength*arcVariation, arcLength);
			
			tmp += tr;
			blaster.SetPosition (j, tmp);
			
			tr=tmp;
			j++;
		}
		
		blaster.SetVertexCount (j + 1);
		blaster.SetPosition (j, transform.position);
	}
	
	/// <summary>
	/// Adds a random offset of up to devation per axis, then renormalizes, so the direction wobbles
	/// but stays unit length.
	/// </summary>
	Vector3 Randomize(Vector3 newVector,float devation)
	{
		newVector += new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), Random.Range (-1f, 1f)) * devation;
		newVector.Normalize ();
		return newVector;
	}
}
