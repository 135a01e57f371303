/*
 * Runs the assigned Method when the object receives OnMouseUp.
 */
using System;
using UnityEngine;

public class OnClickUpController : MonoBehaviour
{
    public Action Method;

    void OnMouseUp()
    {
        this.Method();
    }
}
