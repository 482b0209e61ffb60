using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour {
    string nextLevel = null;
    // Use this for initialization
    void Awake() {
    }

    void Start() {
        StartCoroutine("LoadNextLevel");
    }

    // Update is called once per frame
    void Update() {
    }

    /// <summary>
    /// The scene is loaded by name, so "TestScene" has to be in the build's scene list.
    /// </summary>
    IEnumerator LoadNextLevel() {
        yield return new WaitForSeconds(5f);
        Application.LoadLevel("TestScene");
    }
}
