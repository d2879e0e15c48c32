/*
 * Keeps one shared record of the device model and screen orientation, and answers screen-size and
 * touch-position questions from them. The constructor sets the model, reads the current
 * orientation and keeps the screen from dimming. GetScreenWidth, GetScreenHeight and
 * ConvertScreenPosition then read the stored orientation, which SetScreenOrientation updates along
 * with the device setting.
 */
using UnityEngine;

internal class Configuration
{
	public enum MODEL_TYPE
	{
		UNDEFINED,
		IPOD_1G,
		IPHONE_2G,
		IPHONE_3G,
		IPOD_2G,
		IPHONE_3GS,
		IPOD_3G,
		IPAD_1G
	}

	/// <summary>
	/// Starts as UNDEFINED until the constructor or the Model setter replaces it; IsPadDevice and
	/// IsLowProfileDevice compare against this value.
	/// </summary>
	private Configuration.MODEL_TYPE model = Configuration.MODEL_TYPE.UNDEFINED;

	private iPhoneScreenOrientation orientation;

	public static Configuration instance;

	public Configuration()
	{
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone)
		{
			this.model = Configuration.MODEL_TYPE.IPHONE_2G;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone3G)
		{
			this.model = Configuration.MODEL_TYPE.IPHONE_3G;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone3GS)
		{
			this.model = Configuration.MODEL_TYPE.IPHONE_3GS;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPodTouch1Gen)
		{
			this.model = Configuration.MODEL_TYPE.IPOD_1G;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPodTouch2Gen)
		{
			this.model = Configuration.MODEL_TYPE.IPOD_2G;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen)
		{
			this.model = Configuration.MODEL_TYPE.IPOD_3G;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen)
		{
			this.model = Configuration.MODEL_TYPE.IPAD_1G;
		}
		this.model = Configuration.MODEL_TYPE.IPAD_1G;
		if (this.model != Configuration.MODEL_TYPE.IPAD_1G)
		{
			UIUtil.UIScale = 0.5f;
		}
		this.orientation = iPhoneSettings.screenOrientation;
		iPhoneSettings.screenCanDarken = false;
	}

	/// <summary>
	/// Builds the shared instance on the first call, and later calls return that same object unless
	/// something assigns the public instance field.
	/// </summary>
	public static Configuration GetInstance()
	{
		if (Configuration.instance == null)
		{
			Configuration.instance = new Configuration();
		}
		return Configuration.instance;
	}

	public bool IsPadDevice()
	{
		return this.model == Configuration.MODEL_TYPE.IPAD_1G;
	}

	public Configuration.MODEL_TYPE Model
	{
		get
		{
			return this.model;
		}
		set
		{
			this.model = value;
		}
	}

	public bool IsLowProfileDevice()
	{
		return this.model == Configuration.MODEL_TYPE.IPOD_1G || this.model == Configuration.MODEL_TYPE.IPHONE_2G || this.model == Configuration.MODEL_TYPE.IPHONE_3G;
	}

	/// <summary>
	/// Stores the orientation both here and on the device. ConvertScreenPosition only flips
	/// coordinates for LandscapeLeft, so any other orientation logs a warning.
	/// </summary>
	public void SetScreenOrientation(iPhoneScreenOrientation _orientation)
	{
		this.orientation = _orientation;
		iPhoneSettings.screenOrientation = _orientation;
		if (this.orientation == iPhoneScreenOrientation.LandscapeLeft)
		{
			return;
		}
		Debug.Log("WARNING. ConvertScreenPosition() is under construction for your orientation: " + this.orientation);
	}

	private int GetScreenSize(bool isGetWidth)
	{
		// The XOR picks the long side for landscape width or portrait height. For landscape width,
		// true ^ false = true, giving 1024 on iPad or 480 otherwise. For landscape height, true ^
		// true = false, giving 768 or 320.
		if ((this.orientation == iPhoneScreenOrientation.Landscape || this.orientation == iPhoneScreenOrientation.LandscapeLeft || this.orientation == iPhoneScreenOrientation.LandscapeRight) ^ !isGetWidth)
		{
			if (this.model == Configuration.MODEL_TYPE.IPAD_1G)
			{
				return 1024;
			}
			return 480;
		}
		else
		{
			if (this.model == Configuration.MODEL_TYPE.IPAD_1G)
			{
				return 768;
			}
			return 320;
		}
	}

	public int GetScreenWidth()
	{
		return this.GetScreenSize(true);
	}

	public int GetScreenHeight()
	{
		return this.GetScreenSize(false);
	}

	public Vector2 ConvertScreenPosition(Vector2 _pos)
	{
		// In LandscapeLeft the y axis is measured from the other edge: with Screen.height 768, y =
		// 100 becomes 668. Other orientations return the point unchanged.
		if (this.orientation == iPhoneScreenOrientation.LandscapeLeft)
		{
			return new Vector2(_pos.x, (float)Screen.height - _pos.y);
		}
		return new Vector2(_pos.x, _pos.y);
	}
}
