/*
 * Spawns a vanish particle effect at the position in each hide event, tinted with the event's
 * colour.
 */
using UnityEngine;

public class HideOperator : MonoBehaviour {

    public GameObject[] prefab;
    
	void OnEnable( ) {
	
        GameEventManager.hide += SetHide;
	
	}

	void OnDisable( ) {
	
        GameEventManager.hide -= SetHide;
	
	}

    void SetHide( Vector3 pos, Color c ) // метод для запуска партиклов исчезновения
    {
        
        GameObject partEffect = Instantiate(prefab[0], pos, Quaternion.identity) as GameObject;
        partEffect.transform.localScale = Vector3.one; // устанавливаем нормальный размер вспышки

        partEffect.GetComponent<ParticleSystem>().startColor = c;
        // Each spawned effect removes itself after five seconds, so repeated hides don't pile up
        // objects.
        Destroy(partEffect, 5.0f);
    }
}
