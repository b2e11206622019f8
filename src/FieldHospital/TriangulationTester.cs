/*
 * Edit-mode test rig for MarchingSquares. It keeps a size by size grid of small spheres under a
 * child object named container, reads them as points, passes them to the triangulation and shows
 * the mesh and cell gizmos. The grid is rebuilt on enable, and through the rebuild flag whenever
 * the sphere count stops matching size squared. The Triangulate context menu builds the mesh. A
 * sphere's active state becomes the w of its point, so switching spheres on and off changes the
 * input.
 */
using UnityEngine;

namespace FieldHospital{
    [ExecuteInEditMode]
    public class TriangulationTester : MonoBehaviour{
        [SerializeField][Range(3,9)] int size;
        [SerializeField] private bool optimise;
        [SerializeField] private MeshFilter meshFilter;

        private readonly MarchingSquares triangulation = new MarchingSquares();

        private Vector4[][] points;
        private float[] areas = {1};
        private float[] nodeWeights;
        [SerializeField] private Mesh mesh;

        [ContextMenu("Triangulate")]
        private void Triangulate(){
            triangulation.optimise = optimise;
            LoadPoints();
            // Reuses the serialized mesh when one exists, instead of allocating a new Mesh on
            // every run.
            if (mesh)
                mesh.Clear();
            else
                mesh = new Mesh();

            triangulation.Triangulate(mesh,points,areas,out nodeWeights);
            meshFilter.mesh = mesh;

        }

        private void LoadPoints(){
            Transform container = this.transform.GetChild(0);
            int length = container.childCount;
            points = new Vector4[size][];
            for (int i = 0; i < size; i++){
                points[i] = new Vector4[size];
            }

            for (int i = 0; i < length; i++){
                Transform t = container.GetChild(i);
                // Init creates spheres row by row, so child i = y*size + x lands in points[x][y].
                // w is 1 for an active sphere and 0 otherwise.
                points[i%size][i/size] = (Vector4)t.transform.position+new Vector4(0,0,0,t.gameObject.activeSelf?1:0);
            }
        }

        private bool rebuild;

        private void OnValidate(){
            // The grid is rebuilt only when the sphere count no longer matches size squared; the
            // engine forbids making objects here, so the rebuild waits for the next Update.
            if (transform.childCount == 0 || transform.GetChild(0).childCount!=size*size)
                rebuild = true;
        }

        private void Update(){
            if (!rebuild)
                return;
            rebuild = false;
            Init();
        }

        private void OnEnable(){
            Init();
        }

        private void Init(){
            // Only the first child, the old container, is destroyed.
            if(transform.childCount>0)
                DestroyImmediate(transform.GetChild(0).gameObject);
            Transform container = new GameObject("container").transform;
            container.SetParent(transform);
            
            int xMax = size;
            int yMax = size;
            for (int y = 0; y < yMax; y++){
                for (int x = 0; x < xMax; x++){
                    var sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                    sphere.name = $"x{x}:z{y}";
                    Transform sphereT = sphere.transform;
                    sphereT.SetParent(container);
                    // Spreads the grid evenly from -1 to 1 on x and z. With size 3, x = 0, 1, 2
                    // gives -1, 0, 1.
                    sphereT.localPosition = Vector3.Lerp(Vector3.left, Vector3.right,(float) x / (xMax-1))+Vector3.Lerp(Vector3.back, Vector3.forward,(float) y / (yMax-1));
                    sphereT.localScale = sphereT.localScale * 0.1f;
            
                }
            }
        }

        private void OnDrawGizmos()
        {
            foreach (var cell in triangulation.allCells){
                Gizmos.color = Color.yellow;
                Gizmos.DrawWireSphere(cell.center,0.03f);
                
                Gizmos.color = Color.green;
                Gizmos.DrawWireSphere(cell.left,0.01f);
                Gizmos.color = Color.red;
                Gizmos.DrawWireSphere(cell.right,0.01f);
                Gizmos.color = Color.blue;
                Gizmos.DrawWireSphere(cell.top,0.01f);
                Gizmos.color = Color.cyan;
                Gizmos.DrawWireSphere(cell.bottom,0.01f);

            }
        }

        private void OnDrawGizmosSelected(){
            triangulation.DrawGizmos();
        }
    }
}
