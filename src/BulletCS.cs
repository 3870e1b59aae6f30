using UnityEngine;

/// <summary>Bullet script. Instantiated and pushed forward on gunshot.</summary>
[AddComponentMenu("ControlFreak-Demos-CS/BulletCS")]
public class BulletCS : MonoBehaviour {

  #region Public Fields

  public float    maxLifetime = 5.0f;   // How much it may live
  #endregion

  #region Private Fields
  private GunCS      gun;     // Gun that launched me
  private float   lifetime = 0.0f; // Current laiftime
  #endregion

  /// <summary>Init the bullet with the gun instance.</summary>
  public void Init(GunCS gun) {
    this.gun = gun;
    lifetime = 0.0f;
  }

  /// <summary>Manage lifetime, auto=desruct</summary>
  void FixedUpdate() {
    // Inside FixedUpdate, Time.deltaTime is the fixed step, so at 0.02 s per step a 5 s lifetime
    // lasts about 250 steps.
    if ((lifetime += Time.deltaTime) > maxLifetime) {
      Destroy(gameObject);
    }
  }

  /// <summary>Triggered; the theory is it hit something - destroy</summary>
  void OnTriggerEnter(Collider objectHit) {
    if (gun != null) {
    }
    // Any trigger contact destroys the bullet, whether or not a gun was set.
    Destroy(gameObject);
  }

}
