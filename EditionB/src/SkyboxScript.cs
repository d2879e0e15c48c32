/*
 * Each frame, moves the attached object to the position of the camera the controller reports as
 * current.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SkyboxScript : MonoBehaviour
{
	private CameraController cameraController;
	private Transform cameraTransform;

	public virtual void Start () 
	{
		cameraController = (CameraController)GameObject.Find("Camera").GetComponent(typeof(CameraController));
	}

	public virtual void Update () 
	{
		// With no current camera, the object stays where it last was.
		if(cameraController.GetCurrentCamera()) 
		{
			cameraTransform = cameraController.GetCurrentCamera().transform;
			transform.position = cameraTransform.position;
		}
	}

}
