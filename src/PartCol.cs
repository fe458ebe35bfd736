using UnityEngine;

public class PartCol : MonoBehaviour {

    // Use this for initialization
    void Start () {

        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Only logs the hit; the random value is not used.
    /// </summary>
    void OnParticleCollision(GameObject Coll)
    {

        int iColor = Random.Range(0, 100);
        Debug.Log("Particle Collision! " + Coll.name );
    }
}
