// The small types the classic scripts use by their bare names. GameState and WeaponInfo are the
// ones SceneManager and ShipData hold; the others have the names and shape of InGamePanel's
// nested types in the newer edition, which this edition does not compile.
global using GameState = SceneManager.GameState;
global using WeaponInfo = ShipData.WeaponInfo;
using UnityEngine;

public class ActionButton {
	public GameObject actionButton;
	public int actionIndex;
	public GUIQuadObj quadObj;
	public ButtonControl buttonControl;
}

public enum InGameUI {
	WaitSwapPlayer = 0,
	SwapPlayer = 1,
	WaitSetUp = 2,
	SetUp = 3,
	Normal = 4,
	TargetShipMove = 5,
	TargetShipFull = 6,
	MoveShip = 7,
	SelectWeapon = 8,
	AttackShip = 9,
	BombFlying = 10,
	GameEnd = 11
}

/// <summary>
/// The panels only declare a field of this type and never set it.
/// </summary>
public class UIState {
}
