/*
 * Runs the assigned Method when the object receives OnMouseDown.
 */
using System;
using UnityEngine;

public class OnClickDownController : MonoBehaviour
{
    public Action Method;

    void OnMouseDown()
    {
        this.Method();
    }
}
