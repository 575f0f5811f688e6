/*
 * Polls the TouchController every frame: one walk stick and five touch zones for fire, reload,
 * weapon change, aim and pause. For each input that is active, it reads values into locals inside
 * that branch, such as stick vector, tilt, angle and direction, touch duration, position, drag
 * deltas, and press-start or tap positions.
 */
using UnityEngine;

public class testdamage : MonoBehaviour {
		
	public TouchController ctrl;

	/// <summary>
	/// Sticks and zones are indexed separately, so STICK_WALK and ZONE_FIRE can both be 0; each
	/// index has to match the order set up in the controller.
	/// </summary>
	public const int STICK_WALK = 0;
	public const int ZONE_FIRE = 0;
	public const int ZONE_RELOAD = 1;
	public const int ZONE_WEAPONCHANGE = 2;
	public const int ZONE_AIM = 3;
	public const int ZONE_PAUSE = 4;



			void	Update() {
				// With no controller assigned, no input is read at all.
				if (ctrl != null) {
					TouchStick	stick = ctrl.GetStick (STICK_WALK);
					TouchZone	ZoneFire = ctrl.GetZone (ZONE_FIRE);
					TouchZone	ZoneReload = ctrl.GetZone (ZONE_RELOAD);
					TouchZone	ZoneWeaponChange = ctrl.GetZone (ZONE_WEAPONCHANGE);
					TouchZone	ZoneAim = ctrl.GetZone (ZONE_AIM);
					TouchZone	ZonePause = ctrl.GetZone (ZONE_PAUSE);
			
					if (stick.Pressed ()) {
						Vector2	vec = stick.GetVec ();
						float tilt = stick.GetTilt ();
						float angle = stick.GetAngle ();
						TouchStick.StickDir	dir = stick.GetDigitalDir (true);
						Vector3	vec3 = stick.GetVec3d (false, 0f);
					}
					
					if (ZoneFire.UniPressed ()) {
						float	duration = ZoneFire.GetMultiTouchDuration ();
						Vector2	pos = ZoneFire.GetMultiPos ();
						Vector2	vecdelta = ZoneFire.GetMultiDragDelta ();
						Vector2	raydelta = ZoneFire.GetMultiDragDelta (true);
					}
					
					if (ZoneReload.JustUniPressed ()) {
						// Reload responds both to the start of a single touch and to a tap, and
						// reads the start or tap position for each.
						Vector2	pos = ZoneReload.GetUniStartPos (TouchCoordSys.ScreenPixel);
					}
					
					if (ZoneReload.JustTapped ()) {
						Vector2	pos = ZoneReload.GetTapPos ();
					}
					
					if (ZoneWeaponChange.JustUniPressed ()) {
						Vector2	pos = ZoneWeaponChange.GetUniStartPos (TouchCoordSys.ScreenPixel);
					}
					
					if (ZoneAim.UniPressed ()) {
						float	duration = ZoneAim.GetMultiTouchDuration ();
						Vector2	pos = ZoneAim.GetMultiPos ();
						Vector2	vecdelta = ZoneAim.GetMultiDragDelta ();
						Vector2	raydelta = ZoneAim.GetMultiDragDelta (true);
					}
					
					// Aim checks both a held touch and a double tap in the same frame, so both
					// branches can run together.
					if (ZoneAim.JustDoubleTapped ()) {
						Vector2	vec = ZoneAim.GetTapPos ();
					}
					
					if (ZonePause.JustUniPressed ()) {
						Vector2	pos = ZonePause.GetUniStartPos (TouchCoordSys.ScreenPixel);
					}
				}
			}	
}
