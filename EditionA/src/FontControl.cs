/*
 * Adapts a text object to the device's best-fit resolution. GetFontSize gives title and content
 * sizes for each resolution. Awake swaps the assigned font for a differently sized asset from
 * Resources/Font, optionally applies a line spacing, and then disables the component. After that
 * it only serves SetText, SetPos and GetTextObject.
 */
using System;
using System.Security.Permissions;

using UnityEngine;


public class FontControl : MonoBehaviour {
	public enum FontType {
		Title = 0,
		Content = 1
	};
	private GUITextObj textObj;
	private GameObject fontObject;

	/// <summary>
	/// Read only in Awake, so changing it later has no effect. lineSpace_iphone is applied only in
	/// the final fallback branch; every other branch that sets spacing uses lineSpace_ipad.
	/// </summary>
	public bool updateLineSpace = false;
	public float lineSpace_iphone = 1.0f;
	public float lineSpace_ipad = 1.0f;

	/// <summary>
	/// Both 1024-wide resolutions share 38/23, and 480x320 and the 320x240 variant share 27/17. Any
	/// resolution not listed, such as 960x640, falls through to 22/14.
	/// </summary>
	public static int GetFontSize (FontType type) {
		if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
			return (type == FontType.Title) ? 38 : 23;
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
			return (type == FontType.Title) ? 38 : 23;
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
			return (type == FontType.Title) ? 33 : 20;
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution480x320) {
			return (type == FontType.Title) ? 27 : 17;
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
			return (type == FontType.Title) ? 27 : 17;
		}
		else {
			return (type == FontType.Title) ? 22 : 14;
		}
	}

	private void Awake() {
		this.useGUILayout = false;
		
		fontObject = this.gameObject;
		textObj = fontObject.GetComponent(typeof(GUITextObj)) as GUITextObj;
		
		GUIText textBox = fontObject.GetComponent(typeof(GUIText)) as GUIText;

		// Only fonts whose name contains BRLNSDB_17 or BRLNSDB_27 are replaced, and the 17 check
		// wins if both match. For example, on 800x480 a _27 font becomes Font/BRLNSDB_33. Any
		// other font is kept.
		if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
			if (textBox.font.name.IndexOf("BRLNSDB_17") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_23") as Font;
			}
			else if (textBox.font.name.IndexOf("BRLNSDB_27") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_38") as Font;
			}
			if (updateLineSpace) {
				textBox.lineSpacing = lineSpace_ipad;
			}
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
			if (textBox.font.name.IndexOf("BRLNSDB_17") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_23") as Font;
			}
			else if (textBox.font.name.IndexOf("BRLNSDB_27") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_38") as Font;
			}
			if (updateLineSpace) {
				textBox.lineSpacing = lineSpace_ipad;
			}
	
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
			if (textBox.font.name.IndexOf("BRLNSDB_17") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_20") as Font;
			}
			else if (textBox.font.name.IndexOf("BRLNSDB_27") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_33") as Font;
			}
			if (updateLineSpace) {
				textBox.lineSpacing = lineSpace_ipad;
			}
	
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution960x640) {
			if (textBox.font.name.IndexOf("BRLNSDB_17") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_34") as Font;
			}
			else if (textBox.font.name.IndexOf("BRLNSDB_27") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_54") as Font;
			}
			if (updateLineSpace) {
				textBox.lineSpacing = lineSpace_ipad;
			}
	
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution480x320) {
			if (updateLineSpace) {
				textBox.lineSpacing = lineSpace_ipad;
			}
	
		}
		else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
			if (textBox.font.name.IndexOf("BRLNSDB_17") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_11") as Font;
			}
			else if (textBox.font.name.IndexOf("BRLNSDB_27") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_16") as Font;
			}
		}
		else {
			if (textBox.font.name.IndexOf("BRLNSDB_17") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_8") as Font;
			}
			else if (textBox.font.name.IndexOf("BRLNSDB_27") > -1) {
				textBox.font = Resources.Load("Font/BRLNSDB_12") as Font;
			}
			if (updateLineSpace) {
				textBox.lineSpacing = lineSpace_iphone;
			}
		}
		// Disabled once setup is done; the public setters are plain calls and still work while it
		// is disabled.
		this.enabled = false;
	}

	public void SetText(string text) {
		textObj.Text = text;
	}
	
	public void SetPos(Vector2 pos) {
		textObj.Position = pos;
	}

	public GUITextObj GetTextObject() {
		return this.textObj;
	}
}
