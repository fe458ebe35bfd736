using UnityEngine;

public class WeaponsText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.weapons;
	}
}
