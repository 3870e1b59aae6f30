// Stand-in for the character and vehicle kit: plain components that the scripts only switch on and
// off or read. The host moves vehicles and seats the player by parenting it to a vehicle, as the kit does.
using UnityEngine;

public class WeaponBase : MonoBehaviour
{
	public int reloadBullets;
}

public class PlayerBehaviour : MonoBehaviour
{
	public float runSpeed = 5f;
	public WeaponBase equippedWeapon;
	public float life = 100f;
}

public class PlayerCamera : MonoBehaviour { }
public class Controller : MonoBehaviour { }
public class HUDBehaviour : MonoBehaviour { }
public class TransformPathMaker : MonoBehaviour { }
public class DriveVehicle : MonoBehaviour { }
public class AIVehicle : MonoBehaviour { }
public class VehicleControl : MonoBehaviour { }
public class BikeControl : MonoBehaviour { }
public class AICharacterControl : MonoBehaviour { }

/// <summary>Moves a vehicle along its waypoints once enabled; found by name.</summary>
public class WaypointMover : MonoBehaviour { }

/// <summary>Radar arrows of the vehicle camera; found by name.</summary>
public class RadarArrows : MonoBehaviour { }

public class AIContoller : MonoBehaviour
{
	public GameObject vehicleCamera;
}
