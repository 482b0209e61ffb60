using UnityEngine;

/// <summary>
/// Keeps its game object alive across scene loads once Start has run.
/// </summary>
public class AlwayAudio : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
