/*
 * Triangulates point sets into a given mesh and returns per-element weights through an out array.
 */
using DelaunatorSharp;
using UnityEngine;

public interface ITriangulation
{
    void Triangulate(Mesh outMesh, Vector4[][] points, float[] areas, out float[] weights);
}
