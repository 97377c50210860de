/*
 * Declares two serializable enums: a three-member axis choice and a seven-member control state.
 */
using System;
using UnityEngine;

[Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z
};

[Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers
};
