// Stand-in for the Control Freak touch-controls plug-in: CFInput reads the engine's input axes,
// which the host sets; GunCS is the demo gun that a bullet may be given.
using UnityEngine;

public static class CFInput
{
	public static float GetAxis (string axisName)
	{
		return Input.GetAxis (axisName);
	}
}

public class GunCS : MonoBehaviour
{
}
