/*
 * Holds fixed lookup tables for five ship types, indexed 0 to 4 in ShipType order: a display name,
 * a size, a move range and a list of equipped weapons. Awake first fills allShipWeapon through
 * InitAllWeapon, then gives each ship type the shared Gun plus one special weapon from that list.
 * Each weapon is a WeaponInfo, which pairs a label with a list of Vector2 grid positions. The
 * getters only index these arrays and lists, so callers must pass a value from 0 to 4.
 */
using UnityEngine;
using System.Collections;

public class ShipData : MonoBehaviour
{
	public enum ShipType {Patrol, SubMarine, Cruiser, Destroyer, BattleShip};
	private string [] shipName;
	/// <summary>
	/// Parallel to ShipType order, for example Destroyer (3) gives a size of 4.
	/// </summary>
	private int [] shipSize = {2,3,3,4,5};
	/// <summary>
	/// Also in ShipType order, for example Patrol (0) gives 5 and BattleShip (4) gives 2.
	/// </summary>
	private int [] moveAbility = {5,4,3,3,2};
	public enum Weapon{Gun, SpecialA, SpecialB, SpecialC, SpecialD, SpecialE};
	/// <summary>
	/// InitAllWeapon fills this with six WeaponInfo objects in the order Gun, Gun A to Gun E, the
	/// same order as the Weapon enum.
	/// </summary>
	private ArrayList allShipWeapon = new ArrayList();
	/// <summary>
	/// Holds one ArrayList per ship type, in loop order, so that entry i belongs to ship type i.
	/// The entries refer to the same WeaponInfo objects as allShipWeapon.
	/// </summary>
	private ArrayList EquippedWeaponInfo = new ArrayList();

	public class WeaponInfo
	{
		public string actionName;
		/// <summary>
		/// Holds Vector2 values stored as object, so readers must cast each entry back to Vector2.
		/// </summary>
		public ArrayList activeRange = new ArrayList();
	}
	
	void Awake ()
	{
		useGUILayout = false;
		
		// This call must come first because the loop below reads allShipWeapon[0] to [5]. An empty
		// list would throw ArgumentOutOfRangeException.
		InitAllWeapon();
		shipName = new string[5];
		
		// Runs through values 0 to 4, which matches the five ShipType members, so the default
		// branch is never reached.
		for (int shipType = 0; shipType <= 4; shipType++)
		{
			ArrayList EquippedWeapon = new ArrayList();	
			switch ((ShipType)shipType)
			{
			case ShipType.Patrol:
				shipName[shipType] = "ship1_Partol";
					// Each type gets allShipWeapon[0] first and then one special, for example
					// SubMarine gets entry 2, "Gun B".
					EquippedWeapon.Add(allShipWeapon[0]);
					EquippedWeapon.Add(allShipWeapon[1]);
				break;
			case ShipType.SubMarine:
				shipName[shipType] = "ship2_Submarine";
					EquippedWeapon.Add(allShipWeapon[0]);
					EquippedWeapon.Add(allShipWeapon[2]);
				break;
			case ShipType.Cruiser:
				shipName[shipType] = "ship3_Battleship";
					EquippedWeapon.Add(allShipWeapon[0]);
					EquippedWeapon.Add(allShipWeapon[3]);
				break;
			case ShipType.Destroyer:
				shipName[shipType] = "ship4_Destroyer";
					EquippedWeapon.Add(allShipWeapon[0]);
					EquippedWeapon.Add(allShipWeapon[4]);
				break;
			case ShipType.BattleShip:
				shipName[shipType] = "ship5_Carrier";
					EquippedWeapon.Add(allShipWeapon[0]);
					EquippedWeapon.Add(allShipWeapon[5]);
				break;
			default:
				break;
			}
			EquippedWeaponInfo.Add(EquippedWeapon);
		}
		
	}
	/// <summary>
	/// Calling this again appends six more entries after the first six, and Awake only reads
	/// indices 0 to 5.
	/// </summary>
	public void InitAllWeapon()
	{
		WeaponInfo tempWeapon;
		
		//Gun Info
		tempWeapon = new WeaponInfo();
		tempWeapon.actionName = "Gun";
		// The plain Gun covers the single position (0,0).
		tempWeapon.activeRange.Add(new Vector2(0,0));
		allShipWeapon.Add(tempWeapon);
		
		//GunA Info
		tempWeapon = new WeaponInfo();
		tempWeapon.actionName = "Gun A";
		tempWeapon.activeRange.Add(new Vector2(1,1));
		tempWeapon.activeRange.Add(new Vector2(1,-2));
		tempWeapon.activeRange.Add(new Vector2(-2,1));
		tempWeapon.activeRange.Add(new Vector2(-2,-2));
		allShipWeapon.Add(tempWeapon);
		
		//GunB Info
		tempWeapon = new WeaponInfo();
		tempWeapon.actionName = "Gun B";
		tempWeapon.activeRange.Add(new Vector2(1,1));
		tempWeapon.activeRange.Add(new Vector2(2,0));
		tempWeapon.activeRange.Add(new Vector2(3,-1));
		tempWeapon.activeRange.Add(new Vector2(0,-1));
		tempWeapon.activeRange.Add(new Vector2(-1,0));
		tempWeapon.activeRange.Add(new Vector2(-2,1));
		allShipWeapon.Add(tempWeapon);
		
		//GunC Info
		tempWeapon = new WeaponInfo();
		tempWeapon.actionName = "Gun C";
		tempWeapon.activeRange.Add(new Vector2(1,1));
		tempWeapon.activeRange.Add(new Vector2(2,0));
		tempWeapon.activeRange.Add(new Vector2(1,-1));
		tempWeapon.activeRange.Add(new Vector2(-1,1));
		tempWeapon.activeRange.Add(new Vector2(-2,0));
		tempWeapon.activeRange.Add(new Vector2(-1,-1));
		allShipWeapon.Add(tempWeapon);
		
		//GunD Info
		tempWeapon = new WeaponInfo();
		tempWeapon.actionName = "Gun D";
		tempWeapon.activeRange.Add(new Vector2(0,3));
		tempWeapon.activeRange.Add(new Vector2(-1,2));
		tempWeapon.activeRange.Add(new Vector2(1,2));
		tempWeapon.activeRange.Add(new Vector2(-2,1));
		tempWeapon.activeRange.Add(new Vector2(2,0));
		tempWeapon.activeRange.Add(new Vector2(-1,-1));
		tempWeapon.activeRange.Add(new Vector2(1,-1));
		tempWeapon.activeRange.Add(new Vector2(0,-2));
		allShipWeapon.Add(tempWeapon);
		
		//GunE Info
		tempWeapon = new WeaponInfo();
		tempWeapon.actionName = "Gun E";
		tempWeapon.activeRange.Add(new Vector2(-2,3));
		tempWeapon.activeRange.Add(new Vector2(0,3));
		tempWeapon.activeRange.Add(new Vector2(1,2));
		tempWeapon.activeRange.Add(new Vector2(-3,1));
		tempWeapon.activeRange.Add(new Vector2(-1,1));
		tempWeapon.activeRange.Add(new Vector2(0,0));
		tempWeapon.activeRange.Add(new Vector2(2,0));
		tempWeapon.activeRange.Add(new Vector2(-2,-1));
		tempWeapon.activeRange.Add(new Vector2(-1,-2));
		tempWeapon.activeRange.Add(new Vector2(1,-2));
		allShipWeapon.Add(tempWeapon);
	}
	/// <summary>
	/// This getter and the two below throw IndexOutOfRangeException for any shipType outside 0 to
	/// 4.
	/// </summary>
	public string GetShipName(int shipType)
	{
		return shipName[shipType];
	}
	public int GetShipSize(int shipType)
	{
		return shipSize[shipType];
	}
	public int GetMoveRange(int shipType)
	{
		return moveAbility[shipType];
	}

	/// <summary>
	/// Returns the stored list itself, so any change made by a caller changes the equipment of that
	/// ship type.
	/// </summary>
	public ArrayList getActionCommandList(int shipType)
	{
		return (ArrayList)EquippedWeaponInfo[shipType];
	}
	public int getActionCommandIndex(int _actionCommand)
	{
		return _actionCommand;
	}
}
