using UnityEngine;

/// <summary>
/// The base of the game's scripts that Lua reaches as a class of its own.
/// </summary>
public class Base : MonoBehaviour
{
}
