/*
 * Every frame, points the main camera at Capsule. When exactly two fingers touch the screen and
 * level 6 is not loaded, it zooms by how much the gap between the fingers changed since the last
 * frame. Moving the fingers together widens the view and spreading them narrows it. It changes
 * orthographic size or field of view, whichever the camera uses.
 */
using UnityEngine;
using UnityEngine .UI;

public class PinchZoom : MonoBehaviour
{
	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.5f;



	void Update()
	{
		// If there are two touches on the device...

		try{

			// If no Capsule object exists, Find gives null and the exception is swallowed, so
			// zooming still works.
			Camera.main.transform.LookAt(GameObject.Find("Capsule").transform.position);
		}catch{

		}
		if (Input.touchCount == 2 && Application.loadedLevel!=6)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);

			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			// For example, fingers 200 px apart last frame and 180 px now give a difference of 20,
			// which at speed 0.5 adds 10 degrees to the field of view.
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			// If the camera is orthographic...
			if (Camera.main.orthographic)
			{
				// ... change the orthographic size based on the change in distance between the touches.
				Camera.main.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

				// Make sure the orthographic size never drops below zero.
				Camera.main.orthographicSize = Mathf.Max(Camera.main.orthographicSize, 0.1f);
			}
			else
			{
				// Otherwise change the field of view based on the change in distance between the touches.
				Camera.main.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

				// Clamp the field of view to make sure it's between 0 and 180.
				Camera.main.fieldOfView = Mathf.Clamp(Camera.main.fieldOfView, 0.1f, 179.9f);
			}
		}
	}
}
