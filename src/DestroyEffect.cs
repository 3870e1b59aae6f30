using UnityEngine;

public class DestroyEffect : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
        // Any of these keys destroys the whole object, not just this component.
        if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.C))
        {
            Destroy(transform.gameObject);
        }        
	}
}
