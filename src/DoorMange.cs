/*
 * Pauses the door's Animator, then resumes it after time seconds via Invoke.
 */
using UnityEngine;

public class DoorMange : MonoBehaviour {
    public float time;
    // Use this for initialization
    void Start () {
    }
    public void DoorStop(){
        GetComponent<Animator>().enabled = false;
        Invoke("Close", time);
    }
	
	void Close () {
        GetComponent<Animator>().enabled = true;

    }
}
