using UnityEngine;
using System.Collections;

/// <summary>
/// The player's current place in the race, read by End_script.
/// </summary>
public class player_pos_gui : MonoBehaviour
{
    public int raceposition;
}
