using UnityEngine;

public class ObjectChecker : MonoBehaviour {

    public GameObject[] objs; // массив объектов для проверки

	void Start( ) {
	
		for (int i = 0; i < objs.Length; i++) 
		{
			// GameObject.Find only finds active objects, so an inactive one is reported here by
			// its name.
			if(GameObject.Find (objs[i].name) == null) // объекта нет - выводим ошибку в консоль
			{
				Debug.LogError( "Object " + objs[i].name + " is disabled" );
			}
		}

	}
}
