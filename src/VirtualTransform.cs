/*
 * Copies the behaviour of a Unity Transform hierarchy without GameObjects. Each node stores a
 * local position, rotation and scale plus an optional parent. World-space values are recomputed on
 * every query by multiplying matrices up the parent chain. World setters convert back into local
 * space through the inverse of the parent's world matrix.
 */
using System;
using UnityEngine;

/// <summary>
/// Stores transformation between coordinates and local transformation coordinates;
/// </summary>
public class VirtualTransform
{
    /// <summary>
    /// Set only in the constructor, and a parent must already exist when its child is built, so a
    /// chain cannot loop back on itself.
    /// </summary>
    public VirtualTransform parent
    {
        get; private set;
    }

    public Vector3 localPosition
    {
        get; set;
    } = Vector3.zero;
    public Quaternion localRotation
    {
        get; set;
    } = Quaternion.identity;
    public Vector3 localScale
    {
        get; set;
    } = Vector3.one;

    public VirtualTransform(Vector3 localPosition, Quaternion localRotation, Vector3 localScale, VirtualTransform parent)
    {
        this.localPosition = localPosition;
        this.localRotation = localRotation;
        this.localScale = localScale;
        this.parent = parent;
    }

    /// <summary>
    /// Falls back to reference equality from object, and null is never equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;
        return base.Equals(obj);
    }

    /// <summary>
    /// Lets a node be tested like a Unity object, as in if (parent). The class defines no ==
    /// operator, so != here is plain reference comparison and does not call back into this
    /// operator.
    /// </summary>
    public static implicit operator bool(VirtualTransform value)
    {
        return value != null;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    Matrix4x4 localMatrix => Matrix4x4.TRS(localPosition, localRotation, localScale);
    public Matrix4x4 localToWorldMatrix => GetLocalToWorldMatrixes();
    /// <summary>
    /// Recurses to the root first, so the result is the root's local matrix times each descendant's
    /// in order. Nothing is cached, so every world-space query walks the whole chain again.
    /// </summary>
    Matrix4x4 GetLocalToWorldMatrixes()
    {
        if (parent)
        {
            return parent.GetLocalToWorldMatrixes() * localMatrix;
        }
        else
            return localMatrix;
    }
    public Vector3 position
    {
        get
        {
            Matrix4x4 mat = GetLocalToWorldMatrixes();
            // The fourth column of a TRS matrix holds the translation.
            return mat.GetColumn(3);
        }
        set
        {
            // Maps the world point through the inverse parent matrix so that composing with the
            // parent puts the node back at value.
            if (parent)
            {
                var parentMat = parent.GetLocalToWorldMatrixes();
                parentMat = parentMat.inverse;
                localPosition = parentMat.MultiplyPoint3x4(value);
            }
            else
                localPosition = value;
        }
    }

    public Quaternion rotation
    {
        get
        {
            return GetLocalToWorldMatrixes().rotation;
        }
        set
        {
            if (parent)
            {
                var parentMat = parent.GetLocalToWorldMatrixes();
                parentMat = parentMat.inverse;
                // Rotation taken from the inverted parent matrix undoes the parent's world
                // rotation, giving a local rotation that composes back to value.
                localRotation = parentMat.rotation * (value);
            }
            else
                localRotation = value;
        }
    }

    /// <summary>
    /// These use only the rotation, so scale does not change their length.
    /// </summary>
    public Vector3 forward => GetLocalToWorldMatrixes().rotation * Vector3.forward;
    public Vector3 up => GetLocalToWorldMatrixes().rotation * Vector3.up;
    public Vector3 right => GetLocalToWorldMatrixes().rotation * Vector3.right;

    public Vector3 TransformPoint(Vector3 point)
    {
        return GetLocalToWorldMatrixes().MultiplyPoint3x4(point);
    }

    public Vector3 InverseTransformPoint(Vector3 point)
    {
        var mat = GetLocalToWorldMatrixes();
        mat = mat.inverse;
        return mat.MultiplyPoint3x4(point);
    }

    public Vector3 TransformDirection(Vector3 direction)
    {
        return GetLocalToWorldMatrixes().rotation * direction;
    }

    public Vector3 InverseTransformDirection(Vector3 direction)
    {
        var mat = GetLocalToWorldMatrixes();
        mat = mat.inverse;
        return mat.rotation * direction;
    }

    /// <summary>
    /// Unlike TransformDirection, this applies scale as well as rotation, but never translation.
    /// </summary>
    public Vector3 TransformVector(Vector3 direction)
    {
        return GetLocalToWorldMatrixes().MultiplyVector(direction);
    }

    public Vector3 InverseTransformVector(Vector3 direction)
    {
        var mat = GetLocalToWorldMatrixes();
        mat = mat.inverse;
        return mat.MultiplyVector(direction);
    }

    /// <summary>
    /// Orbits the world position about point. The rotation then turns by the same angle about the
    /// same world axis, with rot multiplied on the left.
    /// </summary>
    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        // Example: point at the origin, axis up, angle 90, position (1,0,0): dir turns to
        // (0,0,-1), so the new position is (0,0,-1).
        var pos = position;
        var rot = Quaternion.AngleAxis(angle, axis);
        var dir = pos - point;
        dir = rot * dir;
        position = point + dir;
        rotation = rot * rotation;
    }
    public void DrawGizmos()
    {
    }
}
