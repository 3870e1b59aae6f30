using UnityEngine;

/// <summary>Very simple script to constantly rotate an object about its own origin.</summary>
[AddComponentMenu("ControlFreak-Demos-CS/SimpleRotatorCS")]
public class SimpleRotatorCS : MonoBehaviour {

  #region Public Fields
    public Vector3 rotSpeed = new Vector3(0,90,0);
  #endregion

  #region Private Fields
    private Quaternion initialRot;
    private Vector3 curRot;
  #endregion

    // Use this for initialization
    void Start () {
        initialRot = transform.localRotation;
    }

    // Update is called once per frame
    void Update () {
        // The angle keeps growing each frame; Euler wraps it.
        curRot += rotSpeed * Time.deltaTime;
        // The accumulated spin is applied on top of the starting rotation, so the object keeps its
        // placed orientation.
        transform.localRotation = Quaternion.Euler(curRot) * initialRot;
    }
}
