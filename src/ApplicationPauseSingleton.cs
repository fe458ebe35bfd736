/*
 * Keeps one instance alive across scene loads and, while the app is paused or out of focus, stops
 * game time and audio, then puts back the values it saved once both states clear. The state lives
 * in static fields, so every copy reads the same flags. Unity's pause and focus callbacks record
 * their flag and then call SetPause, which decides from both flags together. Awake also stops the
 * screen from dimming or sleeping.
 */
using UnityEngine;

public class ApplicationPauseSingleton : MonoBehaviour
{
    /// <summary>
    /// Focus starts true and pause starts false, so nothing is paused until a callback reports
    /// otherwise.
    /// </summary>
    private static bool _focus = true;
    private static bool _pause;
    /// <summary>
    /// Starts at 1, so a resume with no saved value gives normal speed.
    /// </summary>
    private static float _previousTimeScale = 1f;
    private static bool _previousAudioListenerPauseState;
    /// <summary>
    /// Set while the game is held, so a second trigger, such as losing focus and then pausing, does
    /// not overwrite the saved time scale with 0.
    /// </summary>
    private static bool _paused;
    private static ApplicationPauseSingleton _instance;

    public static ApplicationPauseSingleton Instance 
    {
        get 
        {
            if (_instance == null) 
            {
                _instance = (ApplicationPauseSingleton) FindObjectOfType(typeof(ApplicationPauseSingleton));
            }

            return _instance;
        }
    }

    private void Awake() 
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Instance returns the first ApplicationPauseSingleton found in the scene. A copy that
        // arrives with a later scene is not that object and destroys itself, so only the first one
        // lives on.
        if (Instance != this) 
        {
            Destroy(gameObject);
        } 
        else 
        {
            DontDestroyOnLoad(gameObject);
        }
    }
    
    private void OnApplicationPause(bool isPaused) 
    {
        _pause = isPaused;
        SetPause();
    }
    void OnApplicationFocus(bool isFocused) 
    {
        _focus = isFocused;
            SetPause();
    }
    void SetPause() 
    {
        if (_pause || !_focus)
        {
            // Saves the game's values only on the way in, as losing focus and pausing both come
            // here; resuming puts them back.
            if (!_paused)
            {
                _previousTimeScale = Time.timeScale;
                _previousAudioListenerPauseState = AudioListener.pause;
            }
            _paused = true;
            Time.timeScale = 0;
            AudioListener.pause = true;
        } 
        else if (_paused)
        {
            // Restores only when a pause was recorded, so a focus gain at startup leaves
            // Time.timeScale and AudioListener.pause as they are.
            _paused = false;
            Time.timeScale = _previousTimeScale;
            AudioListener.pause = _previousAudioListenerPauseState;
        }
    }
}
