/*
 * Gizmo aid that shows a mesh's triangles flattened onto the world's horizontal plane, worked out
 * in the mesh's local space. OnValidate caches the target's shared mesh, vertices and triangles.
 * OnDrawGizmos builds a plane from world up and the world origin, both expressed in local
 * coordinates. It then projects each triangle and the point transform's position onto that plane
 * and draws the originals, the projections and the drop line.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FieldHospital{
    public class TRSTester : MonoBehaviour{
        [SerializeField] MeshFilter target;
        [SerializeField] Transform point;
        List<Vector3> vertices = new List<Vector3>();
        List<Vector3> flattenedVertices = new List<Vector3>();
        [HideInInspector][SerializeField] Mesh mesh;
        int[] triangles;
       
        private void OnValidate(){
            // Runs when inspector values change or the script loads. target must be assigned,
            // because its sharedMesh is read directly.
            ProcessMesh();
        }

        private void ProcessMesh(){
            mesh = target.sharedMesh;
            vertices.Clear();
            mesh.GetVertices(vertices);
            triangles = mesh.triangles;
        }

        private void OnDrawGizmos(){
            if(!mesh || triangles == null)
                return;
            
            var bounds = mesh.bounds;
            Transform targetTransform = target.transform;
            var w2l = targetTransform.worldToLocalMatrix;
            var l2w = targetTransform.localToWorldMatrix;
            // Subtracting 0.7 of black lowers only alpha, leaving yellow at 0.3 opacity.
            Gizmos.color = (Color.yellow-Color.black*0.7f);
            Matrix4x4 gizmoMatrix = Gizmos.matrix;
            Gizmos.DrawWireCube(bounds.center,bounds.size);
            Gizmos.matrix = gizmoMatrix;
            // A Vector4 made from a Vector3 has w 0, so only rotation and scale apply, giving
            // world up as a local direction.
            var upNormal = w2l * (Vector4)Vector3.up;
            // As a point, so the translation carries the world origin into local space.
            var floor = w2l.MultiplyPoint3x4(Vector3.zero);
            Plane plane = new Plane(upNormal,floor);

            //flatten
            for (int i = 0; i < triangles.Length; i+=3){
                var tA = triangles[i];
                var tB = triangles[i+1];
                var tC = triangles[i+2];
                var a = vertices[tA];
                var b = vertices[tB];
                var c = vertices[tC];
                var aF = plane.ClosestPointOnPlane(a);
                var bF = plane.ClosestPointOnPlane(b);
                var cF = plane.ClosestPointOnPlane(c);
                
                // Multiplying a colour scales all four channels, alpha included, which gives faint
                // lines.
                Gizmos.color = Color.white*0.2f;
                Gizmos.DrawLine(a,b);
                Gizmos.DrawLine(b,c);
                Gizmos.DrawLine(c,a);
                
                Gizmos.color = Color.green*0.4f;
                Gizmos.DrawLine(aF,bF);
                Gizmos.DrawLine(bF,cF);
                Gizmos.DrawLine(cF,aF);
            }
            
            Gizmos.color = Color.red;
            Vector4 targetPoint =(Vector4)point.position;
            // Setting w to 1 makes the product include translation, turning the world position
            // into a local point.
            targetPoint.w = 1;
            targetPoint = w2l * targetPoint;
            var targetPointOnPlane = plane.ClosestPointOnPlane(targetPoint);
            Gizmos.DrawWireSphere(targetPoint,.5f);
            
            Gizmos.DrawLine(targetPoint,targetPointOnPlane);
            
            Gizmos.matrix = gizmoMatrix;

        }
    }
}
