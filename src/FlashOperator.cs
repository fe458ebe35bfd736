/*
 * Spawns the catch effect for each flash event, picking the prefab by weapon index. For weapon
 * index 2 the effect is made to emit from the caught ghost's own mesh and is given a point that
 * its ParticleImploder pulls the particles toward. Other weapons get a plain effect at double
 * scale.
 */
using UnityEngine;

public class FlashOperator : MonoBehaviour {

    /// <summary>
    /// Indexed directly by weaponId, so it needs an entry for every weapon index a flash event can
    /// carry.
    /// </summary>
    public GameObject[] prefab;

    public Transform Weapon3TargetPoint;
    
	void OnEnable( ) {
	
		GameEventManager.flash += SetFlash;

	}

	void OnDisable( ) {
	
		GameEventManager.flash -= SetFlash;

	}

	void SetFlash( int ghostId, Vector3 pos, int weaponId, bool activate ) // метод для запуска партиклов поимки призрака
    {
        GameObject partEffect = Instantiate(prefab[weaponId], pos, Quaternion.identity) as GameObject;

        if( weaponId == 2 ) // если вспышка третьего оружия
        {
            partEffect.transform.localScale = Vector3.one; // устанавливаем нормальный размер вспышки
            SkinnedMeshRendererReturner renderer = GhostGenerator._ghosts[ghostId].Tr.GetComponent<SkinnedMeshRendererReturner>();

            ParticleSystem partSystem = partEffect.GetComponent<ParticleSystem>();
            partSystem.Stop();
            partSystem.Clear();

            ParticleSystem.ShapeModule shape = partEffect.GetComponent<ParticleSystem>().shape;

            if (renderer.skinned)
            {
                shape.shapeType = ParticleSystemShapeType.SkinnedMeshRenderer; // устанавливаем тип лучей как sknned mesh
                shape.skinnedMeshRenderer = renderer.targetSkinnedMeshRenderer;
            }
            else
            {
                shape.shapeType = ParticleSystemShapeType.MeshRenderer;
                shape.meshRenderer = renderer.targetMeshRenderer;
            }

            
            // The imploder reads this only after its first two-second wait, so setting it here,
            // after Instantiate, is still in time.
            partEffect.GetComponent<ParticleImploder>().targetPoint = Weapon3TargetPoint;
            partSystem.Play();
        }else
        {
            partEffect.transform.localScale = Vector3.one * 2.0f;
        }
    }
}
