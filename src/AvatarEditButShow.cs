/*
 * Defines a component whose only hook, Start, runs no statements.
 */
using UnityEngine;

public class AvatarEditButShow : MonoBehaviour 
{
	void Start ()
	{
	}
}
