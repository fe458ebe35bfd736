/*
 * Acts as one music-style button. A click raises a static event shared by all enabled buttons, and
 * each button compares the id; the match saves its id as MusicStyle and turns green, and the
 * others turn white.
 */
using UnityEngine;

public class MusicTestClick : MonoBehaviour {

    public int id;

	void Start( ) {
	
		// The button of the saved style starts green; unset, it is style 1, as MusicOperator plays.
		if( PlayerPrefs.GetInt("MusicStyle", 1) == id )
		{
			GetComponent<UISprite>().color = Color.green;
		}else
		{
			GetComponent<UISprite>().color = Color.white;
		}

	}

	void OnClick( )
	{
		if( musicTest != null )
		{
			musicTest( id );
		}
	}

	void OnEnable( ) {
	
		musicTest += GetStyle;

	}

	void OnDisable( ) {
	
		musicTest -= GetStyle;

	}

	void GetStyle( int _id )
	{
		if( _id == id )
		{
			PlayerPrefs.SetInt( "MusicStyle", id );
			GetComponent<UISprite>().color = Color.green;
		}else
		{
			GetComponent<UISprite>().color = Color.white;
		}
	}

	public delegate void MusicTest( int id );
	public static event MusicTest musicTest;
}
