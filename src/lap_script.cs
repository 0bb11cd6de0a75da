using UnityEngine;
using System.Collections;

/// <summary>
/// Race result of the player car. The finish line sets both fields; End_script reads them.
/// </summary>
public class lap_script : MonoBehaviour
{
    public bool hasfinished;
    public int positionfinished;
}
