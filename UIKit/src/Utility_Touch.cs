/*
 * Empty MonoBehaviour with no fields and no behavior beyond its empty constructor.
 */
using UnityEngine;

public class Utility_Touch : MonoBehaviour {
 
 public Utility_Touch(){
 }
}
