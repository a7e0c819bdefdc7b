/*
 * Contract for controlling cameras by numeric id: pan, tilt and zoom in steps, plus named PTZ
 * presets that can be set, removed, moved to and listed.
 */
using System.Collections.Generic;

namespace Dramevan.Web.Helpers
{
	public interface ICameraManager
	{
		void PanLeft(int cameraid);
		void PanRight(int cameraid);
		void TiltUp(int cameraid);
		void TiltDown(int cameraid);
		void ZoomIn(int cameraid);
		void ZoomOut(int cameraid);
		void PTZCameraSetPreset(int cameraid, string presetname);
		void PTZCameraRemovePreset(int cameraid, string presetname);
		void PTZGotoPosition(int cameraid, string presetname);
		List<string> FetchPTZPositions(int cameraid);
	}
}
