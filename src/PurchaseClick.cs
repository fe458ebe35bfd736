/*
 * A click raises buyClick with buyId. In the scene named "game", and when the object has a child
 * label, a loop also runs every 0.2 s: it turns the sprite black and hides the label while
 * InternetChecker.internetOn is false, and restores white and the label when it is true.
 */
using System.Collections;
using UnityEngine;

public class PurchaseClick : MonoBehaviour 
{
	#region Standart
	public int buyId;
	#endregion
	
	#region Private
	public delegate void BuyClick(int _id);
	public static event BuyClick buyClick;
	
	
	IEnumerator Start()
	{
		UISprite sprite = GetComponent<UISprite>();
		if(Application.loadedLevelName == "game" && sprite.transform.childCount > 0)
		{
			Transform labelTr = sprite.transform.GetChild(0);
			while(true)
			{
				if(InternetChecker.internetOn)
				{
					sprite.color = Color.white;
					labelTr.localScale = Vector3.one;
				}
				else
				{
					sprite.color = Color.black;
					labelTr.localScale = Vector3.zero;
				}
				yield return new WaitForSeconds(0.2f);
			}
		}
		
		yield return null;
	}
	
	void OnClick()
	{
		if(buyClick != null)
		{
			buyClick(buyId);
		}
	}
	#endregion
}
