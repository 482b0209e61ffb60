using UnityEngine;

public class Waiting : MonoBehaviour {
    private Transform myTrans;
    public float rate = 60;

	// Use this for initialization
	void Start () {
        myTrans = transform;
	}
	
	// Update is called once per frame
	void Update () {
        // Spins around z at rate degrees per second, independent of frame rate. The default 60
        // makes one turn every 6 seconds.
        transform.Rotate(0, 0, rate * Time.deltaTime);
    }
}
