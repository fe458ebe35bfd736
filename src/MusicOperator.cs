using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MusicOperator : MonoBehaviour {

	public AudioSource[] au;
	float[] volume = new float[3]; // массив из используемых музыкальных стилей
    float maxVolume = 0.3f;

	void Start( ) {
        
		// One target volume per source, replacing the three-slot array above; all start silent.
		volume = new float[au.Length]; // объявляем размер массива
		for (int i = 0; i < volume.Length; i++)
		{
            volume[i] = 0.0f;
		}

        // With one source it starts at a random point in the clip and fades up to maxVolume.
        if (au.Length < 2)  // если стиль всего один
        {
            au[0].time = UnityEngine.Random.Range(0, au[0].clip.length);
            au[0].volume = 0.0f;
            au[0].Play();
            volume[0] = maxVolume;
        }else
        {
            StartCoroutine(CheckRelations()); // иначе проверяем на экранах ли мы или в игре
        }
        

	}

	/// <summary>
	/// Rechecks the saved style every 3 seconds, so a new choice may take up to 3 seconds to apply.
	/// </summary>
	IEnumerator CheckRelations() // метод для проигрывания музыки в зависимости от открытого экрана
	{
		while (true)
		{
			SetMusicStyle(GetPrefsStyle());
            yield return new WaitForSeconds(3.0f);
		}
	}

	int GetPrefsStyle()
	{
		// The default style is 1 when none is saved.
		return PlayerPrefs.GetInt("MusicStyle", 1);
	}

	/// <summary>
	/// Only the source at styleType is given maxVolume; an index outside the array silences all.
	/// </summary>
	void SetMusicStyle( int styleType )
	{
		for (int i = 0; i < volume.Length; i++) 
		{
			if( i == styleType )
			{
				volume[i] = maxVolume;
			}else
			{
				volume[i] = 0.0f;
			}
		}
	}

	void Update( ) {

        for (int i = 0; i < au.Length; i++) 
		{
			// Slow fade: each frame moves about 0.1 times deltaTime of the remaining gap.
			au[i].volume = Mathf.Lerp( au[i].volume, volume[i], 0.1f * Time.deltaTime );
		}

	}
}
