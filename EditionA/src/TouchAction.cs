/// <summary>
/// What a touch is doing in TouchController: nothing yet, a two-finger pan or zoom, or a one-finger
/// move.
/// </summary>
public enum TouchAction {
	None,
	Pan,
	Zoom,
	Move
}
