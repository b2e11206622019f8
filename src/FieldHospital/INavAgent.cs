/*
 * Contract for a moving actor that either walks a computed path toward a point or travels along a
 * BezierSpline, and exposes its speed, spline progress and pause state for reading. The controls
 * split into moving (MoveTo, MoveBySpline, Warp), halting (StopMoving, PauseMoving, ResumeMoving,
 * ToggleMovement) and tuning (base speed, speed modifier, area costs). Update is an ordinary
 * member here, so whatever holds an agent calls it.
 */
using UnityEngine;
using Base;

namespace FieldHospital
{
    public interface INavAgent
    {
        float MaxSpeed { get; }
        float CurrentSpeed { get; }
        bool MovingBySpline { get; }
        int AreaMask { get; }
        float Radius { get; }
        float SpeedAnimationLerp { get; }
        bool MovementToggled { get; }
        float SplineProgress { get; }
        float SplineLerp { get; }
        string CurrentSplineName { get; }
        float CurrentSplineSpeed { get; }
        float CurrentSplineTarget { get; }
        float MovingOffsetX { get; set; }
        bool PathPending { get; }
        bool MovementPaused { get; }
        BezierSpline GetCurrentSpline();
        void StopMoving();
        void PauseMoving();
        void ResumeMoving();
        void MoveTo(Vector3 point, float margin = 0);
        void MoveBySpline(BezierSpline spline, float endPoint = 0, float startProgress = 0, Vector3 startPoint = default(Vector3), float startSpeed = 0);
        void ToggleMovement(bool state, bool tryWarp = false);
        void SetBaseMovementSpeed(float speed);
        void SetMovementSpeed(float modifier);
        void KillActor();
        /// <summary>
        /// pos is passed by ref, so the call can move the caller's point in place.
        /// </summary>
        void SamplePosition(ref Vector3 pos, float margin);
        void Warp(Vector3 position);
        void LookAt(Vector3 position);
        void SetupCost(AreaCost cost);
        void Update();
    }
}
