// Stand-ins for the smaller store assets that the game's scripts use: SWS.splineMove (path movement), the camera
// filters (CameraFilterPack_*, renderer effects), the touchpad camera's RotateCamera, ObjectiveIndicator, and the
// ads SDK (ConsoliAds, ConsoliGSSUtills: shows no ad, prints what was asked).
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public bool moving = true;
		public void Stop()
		{
			moving = false;
			Engine.Show(name + " path stopped");
		}
	}
}

public class CameraFilterPack_TV_BrokenGlass : MonoBehaviour { internal override bool Visible => true; }
public class CameraFilterPack_AAA_Blood : MonoBehaviour { internal override bool Visible => true; }
public class CameraFilterPack_Atmosphere_Rain_Pro : MonoBehaviour { internal override bool Visible => true; }
public class CameraFilterPack_AAA_Blood_Hit : MonoBehaviour
{
	public float LightReflect;
	internal override bool Visible => true;
}

namespace Examples.Scenes.TouchpadCamera
{
	public class RotateCamera : MonoBehaviour
	{
		public float RotationSpeed = 4f;
	}
}

public class ObjectiveIndicator : MonoBehaviour { internal override bool Visible => true; }

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();
	public string RateUsURL() => "market://details?id=rate-us";
}

public static class ConsoliGSSUtills
{
	public static void logScreen(string screen) => Engine.Show("ads log \"" + screen + "\"");
	public static void hideBanner() => Engine.Show("ads banner hidden");
	public static void showAd(int placement) => Engine.Show("ad asked (placement " + placement + "), none shown");
	public static void sendFeedbackEmail() => Engine.Show("feedback email asked");
}
