/*
 * Holds the WindowHasOpen flag that Example and the tests read and set.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public bool WindowHasOpen;
}
