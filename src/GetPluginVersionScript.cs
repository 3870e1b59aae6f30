using UnityEngine;

public class GetPluginVersionScript : MonoBehaviour {
	GameObject Text;
	
	// Use this for initialization
	void Start () {
		// Find returns null when no active object has this name, and the next line would then
		// throw.
		Text = GameObject.Find("PluginVersionText");
		Text.GetComponent<UnityEngine.UI.Text>().text = IronSource.pluginVersion();
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
}
