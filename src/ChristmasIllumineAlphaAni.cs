/*
 * Makes three groups of textures blink with the sound. After a 0.1 s delay, a coroutine runs about
 * once a frame and reads 1024 spectrum bins from the audio listener. It sums them into low, mid
 * and high bands and compares each sum with a peak for that band that slowly decays. A band near
 * its peak lights its textures in full white, and otherwise they dim to white at 0.2 alpha. The
 * low band drives texR, the mid band texG and the high band texY. Each filter method changes
 * colours only when its band's state flips.
 */
using System.Collections;
using UnityEngine;

public class ChristmasIllumineAlphaAni : MonoBehaviour 
{ 
	#region Standart
	#endregion
	
	#region Private 
    private float x = 10f;
    /// <summary>
    /// Only its volume is used, read once at Start to scale how fast peaks decay. The spectrum
    /// comes from everything the AudioListener hears.
    /// </summary>
    public AudioSource audio;
    public UITexture[] texY;
    public UITexture[] texR;
    public UITexture[] texG;
    /// <summary>
    /// Index 0 is the lit colour; index 1 is the dimmed colour at 0.2 alpha.
    /// </summary>
    private Color[] color = new Color[]{Color.white, new Color(1f,1f,1f,0.2f)};
     
    private float c1;                                               // control c already have spectrum value
    private float c2;
    private float c3;
    private float c;
    private float c1_s;                                              // control c1 max spectrum value
    private float c2_s;
    private float c3_s;
    private float[] spectrum;                                            //control all spectrum value
    private float vol;                                               // volume audio
    private bool lowPassed, midPassed, highPassed;      
     
    void Start () 
    {   
         vol = audio.volume;
         // Peaks start at 0.1. All three lit flags start true, so the textures keep their scene
         // colours until a band first falls below its threshold.
         c1_s = c2_s = c3_s = 0.1f;
       lowPassed = midPassed = highPassed = true;
        
        StartCoroutine(MyUpdate());
    }
     
    IEnumerator MyUpdate () 
    {     
yield return new WaitForSeconds(0.1f); 
    while (true) 
    {
        // Returns 1024 bins from channel 0, with a Hamming window applied before the transform.
        spectrum = AudioListener.GetSpectrumData(1024,0,FFTWindow.Hamming);        
     
        c1 = c2 = c3 = 0; 
     
             // The bands sum bins 0–14, 14–400 and 400–1023, counting both ends.
             for (int i = 0; i <= 14; i++) 
              {             
                     c1 += spectrum[i];
              }                 
     
             for (int i = 14; i <= 400; i++) 
              {             
                     c2 += spectrum[i];                             // c диапазонами можно играться 
              }             
             
              for (int i = 400; i <= 1023; i++) 
              {             
                     c3 += spectrum[i];                 
              }                                     
     
             if (c1 > c1_s) //c1_s держит максимально полученное значение
             {
                c1_s = c1 ; //если текущее больше то c1_s = c1             
             }              
             // The decay is scaled by volume. With vol 1, a peak of 0.5 in silence loses 0.05 each
             // pass and takes about 8 passes to fall to the 0.1 floor; below that floor it stops
             // decaying.
             if (c1_s > 0.1f*vol) // если нет музыки то c1_s сносит циклом смотри низ
             {
                c1_s -= 0.05f*vol;
             }              
             // переключатель если текущий спектр c1> 0.9 от максимального то сработает предложение low_filter 1 
             if (c1 > c1_s *0.9f) 
             {
                lowPassFilter (1);  
             }
             else 
             {
                lowPassFilter (2);                 
             }                 
     
             //то же самое    
             if (c2 > c2_s) 
             {
                c2_s = c2 ;            
             }              
             if (c2_s > 0.1f*vol) 
             {
                c2_s -= 0.05f*vol;
             }              
             if (c2 > c2_s *0.9f) 
             {
                midPassFilter (1);
             } 
             else 
             {
                midPassFilter (2);                 
             }                 
     
             if (c3 > c3_s) 
             {
                c3_s = c3 ;             
             }              
             if (c3_s > 0.1f*vol) 
             {
                c3_s -= 0.05f*vol;
             }              
             // Unlike the other two bands, the high band lights at above a tenth of its peak
             // rather than 0.9 of it.
             if (c3 > c3_s *0.1f) 
             {
                highPassFilter (1);     
             }
             else 
             {
                highPassFilter (2);                 
             }            
            
            // Waits about one frame, using the length of the last frame.
            yield return new WaitForSeconds(Time.deltaTime);
        }  
    }
     
    /// <summary>
    /// A parameter of 1 lights the textures and 2 dims them; other values do nothing. The flag
    /// check skips reapplying the same colour on every pass.
    /// </summary>
    void lowPassFilter (int param) 
    {
         switch (param)
         {
            case 1: if (lowPassed != true)
                    {
                        for(int i = 0; i < texR.Length; i++)
                        {
                            texR[i].color = color[0];   
                        }
                        lowPassed = true;
                    }       
            break;  
     
           case 2: if (lowPassed != false)
                    {
                        for(int i = 0; i < texR.Length; i++)
                        {
                            texR[i].color = color[1];   
                        } 
                        lowPassed = false;
                    }       
           break;                         
        }        
    }
     
     
     void midPassFilter (int param) 
     {
        switch (param) 
         {
            case 1: if (midPassed != true)
                    {
                        for(int i = 0; i < texG.Length; i++)
                        {
                            texG[i].color = color[0];   
                        } 
                        midPassed = true;
                    }   
                break;
                     
             case 2: if (midPassed != false)
                    {
                        for(int i = 0; i < texG.Length; i++)
                        {
                            texG[i].color = color[1];   
                        } 
                        midPassed = false;
                    }   
                break; 
        }        
     }
     
     
     void highPassFilter (int param) 
     {
        switch (param) 
         {
            case 1: if (highPassed != true)
                    {
                         for(int i = 0; i < texY.Length; i++)
                        {
                            texY[i].color = color[0];   
                        } 
                        highPassed = true;
                    } 
             break;
                
             case 2: if (highPassed != false)
                    {
                        for(int i = 0; i < texY.Length; i++)
                        {
                            texY[i].color = color[1];   
                        } 
                        highPassed = false;
                    } 
            break;         
         }        
     }
	#endregion
}
