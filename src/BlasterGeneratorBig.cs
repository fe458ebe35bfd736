using UnityEngine;

/// <summary>
/// Draws a multi-segment beam every frame over five LineRenderers: the first two as straight lines
/// A–B and B–C, the other three as jagged random walks A–B, B–C and C–D laid over them.
/// </summary>
public class BlasterGeneratorBig : MonoBehaviour {

	public Transform pointA;
	public Transform pointB;
	public Transform pointC;
	public Transform pointD;
	
	public LineRenderer[] blasters;
	public float length=1;
	bool canShoot;
	float arcLength=0.4f;
	float arcVariation=0.5f;
	float inaccuracy=0.1f;
	float width=0.1f;

	// Use this for initialization
	void Start () 
	{
		canShoot=false;
		for (int i = 0; i < blasters.Length; i++) 
		{
			// Indices 0 and 1, the straight lines, get the full width 0.1; later ones get 0.05.
			float wdth=i>1?width/2:width;
			blasters[i].SetWidth(wdth,wdth);
			blasters[i].SetVertexCount(1);
		}
	}
	// Update is called once per frame
	void Update () {
		// blasters must hold at least five renderers, since indices 0 to 4 are read every frame.
		Blaster (blasters[0], pointA.position,pointA.position,pointB.position, 0.1f, false);	
		Blaster (blasters[1], pointB.position,pointB.position,pointC.position, 0.1f, false);	

		Blaster (blasters[2], pointA.position,pointA.position,pointB.position, 0.1f, true);	
		Blaster (blasters[3], pointB.position,pointB.position,pointC.position, 0.1f, true);	
		Blaster (blasters[4], pointC.position,pointC.position,pointD.position, 0.1f, true);	
	}
	
	/// <summary>
	/// With ending false, draws a straight two-point line; otherwise walks from lastPoint toward
	/// endPoint in random 0.2–0.4 unit steps until within length, and the final vertex returns to
	/// startPoint.
	/// </summary>
	void Blaster(LineRenderer blaster,Vector3 lastPoint,Vector3 startPoint,Vector3 endPoint, float length,bool ending)
	{
		if (ending) 
		{
			int j = 1;
			blaster.SetPosition (0, startPoint);
			
			while (Vector3.Distance (endPoint, lastPoint) > length) 	
			{
				blaster.SetVertexCount (j + 1);
				
				var tmp = (endPoint - lastPoint);
				tmp.Normalize ();
				
				tmp = Randomize (tmp, inaccuracy);
				
				tmp *= Random.Range (arcLength*arcVariation, arcLength);
				
				tmp += lastPoint;
				blaster.SetPosition (j, tmp);
				
				lastPoint=tmp;
				j++;
			}
			
			blaster.SetVertexCount (j + 1);
			blaster.SetPosition (j, startPoint);
		}
		else
		{
			blaster.SetVertexCount(2);
			blaster.SetPosition(0,startPoint);
			blaster.SetPosition(1,endPoint);
		}
	}
	
	Vector3 Randomize(Vector3 newVector,float devation)
	{
		newVector += new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), Random.Range (-1f, 1f)) * devation;
		newVector.Normalize ();
		return newVector;
	}
}
