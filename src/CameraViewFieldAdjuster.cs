using UnityEngine;

/// <summary>
/// Widens the main camera's view and moves it, so that the view it had at first fits above the
/// in-game banner at the bottom of the screen.
/// </summary>
public class CameraViewFieldAdjuster
{
	/// <summary>
	/// A banner is 50 density-independent pixels high; one of them is a pixel at 160 dpi.
	/// </summary>
	const float bannerHeightDp = 50f;
	const float baselineDpi = 160f;

	static Camera adjustedCamera;
	static float defaultOrthographicSize;
	static Vector3 defaultPosition;

	public static void setFieldDependingOnInGameBanner (bool inGameBannerEnabled)
	{
		Camera camera = Camera.main;
		// The camera's own view is kept from the first call, so repeated calls never add up.
		if (adjustedCamera != camera)
		{
			adjustedCamera = camera;
			defaultOrthographicSize = camera.orthographicSize;
			defaultPosition = camera.transform.position;
		}

		if (!inGameBannerEnabled)
		{
			camera.orthographicSize = defaultOrthographicSize;
			camera.transform.position = defaultPosition;
			return;
		}

		// An unknown dpi (0) counts as the baseline.
		float dpi = Screen.dpi;
		if (dpi == 0)
			dpi = baselineDpi;
		float screenHeight = Screen.height;
		float bannerHeight = bannerHeightDp * dpi / baselineDpi;

		// The default view fills the screen height less the banner; its centre moves up by half
		// the banner, so the camera moves down (world z is up the screen) by that many world units.
		float orthographicSize = defaultOrthographicSize * screenHeight / (screenHeight - bannerHeight);
		float shift = bannerHeight * orthographicSize / screenHeight;

		camera.orthographicSize = orthographicSize;
		camera.transform.position = defaultPosition - new Vector3 (0f, 0f, shift);
	}
}
