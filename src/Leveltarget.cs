/*
 * Two static values, a string and an int, with no logic of their own; Program.cs sets
 * Scoretoassign before building the screen.
 */
using UnityEngine;

public class Leveltarget : MonoBehaviour {

	public static string Snaphelp = "Snaphelp";
	public static int Scoretoassign;
}
