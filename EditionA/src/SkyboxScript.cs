/*
 * Keeps this object 5.2 units below whichever camera CameraController reports as current. It
 * starts following once more than 0.2 seconds have passed since Start and a current camera exists.
 */
using UnityEngine;

public class SkyboxScript : MonoBehaviour
{
	const float UPDATE_PREIOD = 0.2f;

	CameraController cameraController = null;

	Transform	cameraTransform;
	float		lastTime;

	void Start()
	{
		cameraController = (CameraController)GameObject.Find("Camera").GetComponent(typeof(CameraController));
		lastTime = Time.time;
		useGUILayout = false;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Time.time - lastTime > UPDATE_PREIOD && cameraController.GetCurrentCamera()) {
			cameraTransform	= cameraController.GetCurrentCamera().transform;
			Vector3	transformPosition	= cameraTransform.position;
			transformPosition.y += -5.2f;
			transform.position	= transformPosition;
		}
	}
}
