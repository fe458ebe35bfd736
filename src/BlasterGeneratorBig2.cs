using UnityEngine;

/// <summary>
/// Draws a flickering straight beam from pointA to pointD on the first LineRenderer, re-rolling its
/// width each frame between half and full width.
/// </summary>
public class BlasterGeneratorBig2 : MonoBehaviour {

	public Transform pointA;
	public Transform pointD;
	
	public LineRenderer[] blasters;
	public float length=1;
	bool canShoot;
	float arcLength=0.1f;
	float arcVariation=0.1f;
	float inaccuracy=0f;
	public float width=0.1f;

	// Use this for initialization
	void Start () 
	{
		canShoot=false;
		for (int i = 0; i < blasters.Length; i++) 
		{
			// Renderers after index 1 start at half width; Update then only touches blasters[0].
			float wdth=i>1?width/2:width;
			blasters[i].SetWidth(wdth,wdth);
			blasters[i].SetVertexCount(1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// With width 0.1, each frame picks a width between 0.05 and 0.1.
		float wdth=Random.Range(width*0.5f,width);
		blasters[0].SetWidth(wdth,wdth);
		Blaster (blasters[0], pointA.position,pointA.position,pointD.position, 0.1f, false);	
	}
	
	/// <summary>
	/// With ending true, steps straight toward endPoint in 0.01–0.1 unit steps, since inaccuracy 0
	/// leaves Randomize's direction unchanged, and finishes back at startPoint; with false, draws
	/// two points.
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
