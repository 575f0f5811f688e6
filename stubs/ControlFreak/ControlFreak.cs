// Stand-in for the Control Freak touch library: no touch device; a controller's sticks and zones
// hold their state, and their members return what they hold.
using UnityEngine;

public enum TouchCoordSys { ScreenPixel }

public class TouchController : MonoBehaviour
{
	public TouchStick[] sticks;
	public TouchZone[] touchZones;

	public TouchStick GetStick (int id) { return sticks[id]; }

	public TouchZone GetZone (int id) { return touchZones[id]; }
}

public class TouchStick
{
	public enum StickDir { Neutral, U, UR, R, DR, D, DL, L, UL }

	public bool pressed;
	public Vector2 vec;
	public float tilt, angle;
	public StickDir dir;

	public bool Pressed () { return pressed; }
	public Vector2 GetVec () { return vec; }
	public float GetTilt () { return tilt; }
	public float GetAngle () { return angle; }
	public StickDir GetDigitalDir (bool eightWay) { return dir; }
	public Vector3 GetVec3d (bool flipY, float rotation) { return new Vector3 (vec.x, 0, vec.y); }
}

public class TouchZone
{
	public bool uniPressed, justUniPressed, justTapped, justDoubleTapped;
	public float duration;
	public Vector2 pos, dragDelta, startPos, tapPos;

	public bool UniPressed () { return uniPressed; }
	public bool JustUniPressed () { return justUniPressed; }
	public bool JustTapped () { return justTapped; }
	public bool JustDoubleTapped () { return justDoubleTapped; }
	public float GetMultiTouchDuration () { return duration; }
	public Vector2 GetMultiPos () { return pos; }
	public Vector2 GetMultiDragDelta () { return dragDelta; }
	public Vector2 GetMultiDragDelta (bool raw) { return dragDelta; }
	public Vector2 GetUniStartPos (TouchCoordSys cs) { return startPos; }
	public Vector2 GetTapPos () { return tapPos; }
}
