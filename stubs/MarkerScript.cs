// Stand-in for the road tool's MarkerScript: only the surface settings that SurfaceScript reads.
using UnityEngine;

public class MarkerScript : MonoBehaviour {
	public ObjectScript objectScript;
}

public class ObjectScript {
	public int materialType;
	public float surfaceOpacity;
}
