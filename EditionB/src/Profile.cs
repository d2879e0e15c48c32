/*
 * Serializable record pairing a name with a score that starts at zero.
 */
using System;

using UnityEngine;
using UnityScript.Lang;
	
[System.Serializable]
public class Profile
{
	public string name;
	public int score = 0;
}
