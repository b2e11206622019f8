/*
 * Tests pathfinding over the start scene's navigation grid and the geometry code around it. It
 * covers SceneNavigation and NavigationNative queries, NavNodeData weights, marching-squares
 * triangulation, the tester components, a strolling actor, polygon and segment helpers, and editor
 * tools. Private members are reached through Get, Set and Call, and grid points are written with N
 * relative to the grid's origin. Scene tests first clear the NavigationConfig singleton through
 * Start, so each gets a new one for the scene Game.Start loads. Geometry-only tests skip Start and
 * work on plain vertices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Base.Tests
{
    /// <summary>
    /// The start's navigation: a 4 by 3 grid of 2 m cells (N(0, 0)..N(8, 6)), two triangles a cell (triangle
    /// 2c is the upper-left half of cell c, 2c+1 the lower-right); triangle 2 is not walkable, the middle
    /// row's inner cells (triangles 10..13) are Field, cost 3, the rest Grass, cost 1.
    /// </summary>
    public class NavigationTests
    {
        /// <summary>
        /// Covers public and private, instance and static members, so the helpers reach any member
        /// by name, including the singleton's static field.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed field throws
        /// NullReferenceException here. GetMethod in Call throws AmbiguousMatchException if the
        /// name is overloaded.
        /// </summary>
        static object Get(object o, string field) => o.GetType().GetField(field, Any).GetValue(o);
        static void Set(object o, string field, object value) => o.GetType().GetField(field, Any).SetValue(o, value);
        static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);
        /// <summary>
        /// A point on the ground plane at height 0.
        /// </summary>
        static Vector3 V(float x, float z) => new Vector3(x, 0f, z);
        /// <summary>A point of the start's navigation grid, which lies in the start's view.</summary>
        static Vector3 N(float x, float z) => new Vector3(496f, 15.2f, 484f) + V(x, z);

        /// <summary>
        /// Tolerance of 1e-3 m for positions produced by sampling or float arithmetic.
        /// </summary>
        static void AssertNear(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-3f, $"{expected} != {actual}");

        /// <summary>NavigationConfig is a plain singleton that outlives Game.Start, so each test starts a new one.</summary>
        static void Start()
        {
            // Nulling the static field makes the next access to the singleton build a new
            // NavigationConfig.
            typeof(Singleton<NavigationConfig>).GetField("_instance", Any).SetValue(null, null);
            Game.Start();
        }

        /// <summary>The tester's view: the camera rig and the terrain set aside, a main camera over the point looks down.</summary>
        static Camera CameraOver(Vector3 point)
        {
            // The rig and terrain are disabled rather than destroyed, and ?. skips either one when
            // it is absent.
            GameObject.Find("RTSCamera")?.SetActive(false);
            GameObject.Find("Terrain")?.SetActive(false);
            var cam = Camera.main ? Camera.main : new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            cam.transform.position = point + Vector3.up * 10f;
            // 10 m above the point, rotated 90° about x to look straight down; with the mouse at
            // the screen centre, the pointer then aims at the point.
            cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            Host.MoveMouse(Screen.width / 2f, Screen.height / 2f);
            return cam;
        }

        [Fact]
        public void SceneNavigationGoesAroundHeavyTrianglesAndNeverCrossesUnwalkableOnes()
        {
            Start();
            var nav = Assert.IsType<SceneNavigation>(NavigationConfig.Current);
            // Starts with a stray point, so the checks also show that CalculatePath clears the
            // list before filling it.
            var path = new List<Vector3> { N(9f, 9f) };

            // Straight across the middle row would cross the Field; the path keeps to the Grass above it.
            nav.CalculatePath(N(1f, 3f), N(7f, 3f), path);
            // The straight line costs 2 m of Grass plus 4 m of Field × 3 = 14. The route via N(2,
            // 4) and N(6, 4) is √2 + 4 + √2 ≈ 6.83, all on Grass.
            Assert.Equal(new[] { N(1f, 3f), N(2f, 4f), N(6f, 4f), N(7f, 3f) }, path);

            // Across the unwalkable triangle: the path turns away from the straight line.
            nav.CalculatePath(N(2.5f, 0.3f), N(1.5f, 0.5f), path);
            // The start lies in cell 1's lower-right half and the goal in cell 0. Triangle 2 sits
            // between them, so the check allows only the endpoints inside the band z < 2, x < 4,
            // and the path must go round it to the north or east.
            Assert.True(path.Count > 2);
            Assert.Equal(N(2.5f, 0.3f), path[0]);
            Assert.Equal(N(1.5f, 0.5f), path[^1]);
            Assert.All(path, p => Assert.True(p.z >= N(0f, 2f).z || p.x >= N(4f, 0f).x || p == path[0] || p == path[^1], p.ToString()));

            // The corner just before the goal is kept: round the unwalkable triangle, and round the Field.
            nav.CalculatePath(N(1.5f, 0.5f), N(2.5f, 3f), path);
            // From cell 0 to a goal inside the Field, the path turns once at N(2, 2), the corner
            // shared by the unwalkable triangle and the Field.
            Assert.Equal(new[] { N(1.5f, 0.5f), N(2f, 2f), N(2.5f, 3f) }, path);
            // The path turns only at N(6, 4), the Field's upper-right corner, and keeps that
            // corner even though the goal comes right after it.
            nav.CalculatePath(N(1f, 5.5f), N(7f, 2.5f), path);
            Assert.Equal(new[] { N(1f, 5.5f), N(6f, 4f), N(7f, 2.5f) }, path);

            // Into the unwalkable triangle: no way there, only the start.
            nav.CalculatePath(N(1f, 1f), N(2.5f, 1.5f), path);
            // A goal inside triangle 2 cannot be reached, and the list holds only the start.
            Assert.Equal(new[] { N(1f, 1f) }, path);

            // One triangle: a straight line.
            nav.CalculatePath(N(0.5f, 5.5f), N(0.6f, 5.8f), path);
            // Both points lie in the top-left cell's upper-left triangle.
            Assert.Equal(new[] { N(0.5f, 5.5f), N(0.6f, 5.8f) }, path);
        }

        [Fact]
        public void SceneNavigationAnswersAsyncPathsOnTheNextFrameAndSamplesOntoTheMesh()
        {
            Start();
            var nav = NavigationConfig.Current;
            var expected = new List<Vector3>();
            // The result of the synchronous call is the reference for the async one.
            nav.CalculatePath(N(1f, 3f), N(7f, 5f), expected);

            var path = new List<Vector3>();
            List<Vector3> reported = null;
            // With a callback, nothing is reported within the same frame. After one frame the
            // callback receives the very list passed in, filled as the synchronous call filled it.
            nav.CalculatePath(N(1f, 3f), N(7f, 5f), path, p => reported = p);
            Assert.Null(reported);
            Game.Frames(1);
            Assert.Same(path, reported);
            Assert.Equal(expected, path);

            // N(-1, 3) lies 1 m west of the grid. A 0.5 m radius misses and leaves the point
            // unchanged; a 2 m radius reaches it and moves it to N(0, 3).
            var point = N(-1f, 3f);
            Assert.False(nav.SamplePosition(ref point, NavMesh.AllAreas, 0.5f));
            Assert.Equal(N(-1f, 3f), point);
            Assert.True(nav.SamplePosition(ref point, NavMesh.AllAreas, 2f));
            AssertNear(N(0f, 3f), point);
        }

        [Fact]
        public void NavigationConfigKeepsEachScenesNavigationAndFallsBackToNativeWithoutNavSetup()
        {
            Start();
            var nav = NavigationConfig.Current;
            // The engine reports the scene loaded again: the navigation built for it is kept.
            Call(NavigationConfig.Instance, "HandleSceneLoaded", SceneManager.GetActiveScene(), LoadSceneMode.Single);
            // HandleSceneLoaded is invoked directly for the scene already loaded; the navigation
            // built for it stays the same object.
            Assert.Same(nav, NavigationConfig.Current);

            // The Empty scene has no NavSetup, so Current becomes a NavigationNative.
            SceneManager.LoadScene("Empty");
            Game.Frames(1);
            var native = Assert.IsType<NavigationNative>(NavigationConfig.Current);
            var path = new List<Vector3> { V(9f, 9f) };
            // The native query clears the stray point and adds nothing.
            native.CalculatePath(V(1f, 1f), V(7f, 5f), path);
            Assert.Empty(path);
            path.Add(V(9f, 9f));
            List<Vector3> reported = null;
            // Unlike SceneNavigation, the native version calls back at once: reported is set with
            // no frame passed.
            native.CalculatePath(V(1f, 1f), V(7f, 5f), path, p => reported = p);
            Assert.Same(path, reported);
            Assert.Empty(path);
            var point = V(1f, 1f);
            // Sampling with a radius of -1 reports failure.
            Assert.False(native.SamplePosition(ref point, NavMesh.AllAreas, -1f));
        }

        [Fact]
        public void NavNodeDataGivesWeightIdsAndAreaCosts()
        {
            Start();
            var data = Object.FindObjectOfType<NavSetup>().NodeData;
            // Triangle 2 is unwalkable (-1). Triangle 10 lies in the Field, with id 7 and cost 3;
            // triangle 0 is Grass with cost 1.
            Assert.Equal(-1f, data.GetWeightID(2));
            Assert.Equal(7f, data.GetWeightID(10));
            Assert.Equal(3f, data.GetWeightValue(10));
            Assert.Equal(1f, data.GetWeightValue(0));

            // Weight ids from the area table: Grass 3, Cobblestone 5, Dirt 6; costs from the navigation areas.
            var loaded = ScriptableObject.CreateInstance<NavNodeData>();
            // LoadWeights takes one area id per triangle, and Init derives the costs: Grass 3
            // gives 1, Cobblestone 5 gives 1.5, Dirt 6 gives 2. Triangle 3, with id -1, is left
            // out of the cost check.
            loaded.LoadWeights(new[] { 3f, 5f, 6f, -1f, 5f });
            loaded.Init();
            Assert.Equal(new[] { 3f, 5f, 6f, -1f, 5f }, Enumerable.Range(0, 5).Select(loaded.GetWeightID));
            Assert.Equal(new[] { 1f, 1.5f, 2f, 1.5f }, new[] { 0, 1, 2, 4 }.Select(loaded.GetWeightValue));
        }

        [Fact]
        public void MarchingSquaresTriangulatesANonSquareGridWithTheNearestPointsWeights()
        {
            // 5 points along x, 3 along z; w is 1 from x = 3 on.
            var points = Enumerable.Range(0, 5).Select(x => Enumerable.Range(0, 3).Select(z => new Vector4(x, 0f, z, x >= 3 ? 1f : 0f)).ToArray()).ToArray();
            // points[x][z] holds (x, 0, z, w), so the grid spans 4 by 2 units.
            var mesh = new Mesh();
            // With a threshold of 1, the triangulation splits between columns 2 (w 0) and 3 (w 1),
            // so the boundary runs at x 2.5.
            new MarchingSquares().Triangulate(mesh, points, new[] { 1f }, out var weights);

            var verts = mesh.vertices;
            var tris = mesh.triangles;
            Assert.Equal(tris.Length / 3, weights.Length);
            // The triangle areas must add up to 4 × 2 = 8, the grid's area, to three decimals.
            Assert.Equal(8f, Enumerable.Range(0, weights.Length).Sum(t => NavUtils.TriangleArea(verts[tris[t * 3]], verts[tris[t * 3 + 1]], verts[tris[t * 3 + 2]])), 3);
            Assert.Contains(verts, v => v == V(2.5f, 1f));
            for (var t = 0; t < weights.Length; t++)
            {
                var centre = (verts[tris[t * 3]] + verts[tris[t * 3 + 1]] + verts[tris[t * 3 + 2]]) / 3f;
                // Each triangle's weight must match the w of the column nearest its centroid: 1
                // from column 3 on, else 0.
                Assert.Equal(Mathf.RoundToInt(centre.x) >= 3 ? 1f : 0f, weights[t]);
            }

            // Optimised, the two collinear edges of the outline at x = 2.5 merge into one.
            var optimised = new MarchingSquares { optimise = true };
            optimised.Triangulate(new Mesh(), points, new[] { 1f }, out _);
            Assert.Contains(new MarchingSquares.Edge(V(2.5f, 2f), V(2.5f, 0f)), optimised.allEdges);
        }

        [Fact]
        public void NavTesterClicksSetStartAndTargetAndDrawThePath()
        {
            Start();
            var logs = new List<string>();
            Application.logMessageReceived += (message, trace, type) => logs.Add(message);
            // Through the start's camera, the grid lies in front of the view's centre.
            Host.MoveMouse(900f, 290f);
            // Through the start scene's camera, the left click places the start marker and the
            // right click the target; two frames each let the tester react.
            Host.Press("mouse:left");
            Game.Frames(2);
            Host.MoveMouse(1000f, 370f);
            Host.Press("mouse:right");
            Game.Frames(2);

            var from = GameObject.Find("From").transform.position;
            var to = GameObject.Find("Target").transform.position;
            // N(1, 1.04) lies in cell 0's upper-left half (z > x) and N(6.1, 5.3) in cell 11's
            // upper-left half; ray hits are allowed 0.05 m off.
            Assert.True((N(1f, 1.04f) - from).magnitude < 0.05f, from.ToString());
            Assert.True((N(6.1f, 5.3f) - to).magnitude < 0.05f, to.ToString());
            var nodes = GameObject.Find("Path").GetComponent<LineRenderer>();
            var corners = GameObject.Find("OptimisedPath").GetComponent<LineRenderer>();
            Assert.True(nodes.positionCount > 2);
            // The node line runs between triangle centroids. Cell 0's upper-left triangle, N(0,0),
            // N(0,2), N(2,2), has its centroid at N(2/3, 4/3); cell 11's, N(6,4), N(6,6), N(8,6),
            // at N(20/3, 16/3).
            AssertNear(N(2f / 3f, 4f / 3f), nodes.GetPosition(0));
            AssertNear(N(20f / 3f, 16f / 3f), nodes.GetPosition(nodes.positionCount - 1));
            // The tester's graph has no weights; the line keeps to the triangles searched, turning at their corner.
            Assert.Equal(3, corners.positionCount);
            AssertNear(from, corners.GetPosition(0));
            AssertNear(N(4f, 4f), corners.GetPosition(1));
            AssertNear(to, corners.GetPosition(2));

            // Both markers in one triangle: the line runs straight from the start marker to the target.
            Host.Press("mouse:left");
            // The mouse has not moved since the right click, so this left press puts the start
            // marker where the old target was; the new target 3 px right and 2 px up stays in that
            // triangle.
            Game.Frames(2);
            Host.MoveMouse(1003f, 368f);
            Host.Press("mouse:right");
            Game.Frames(2);
            to = GameObject.Find("Target").transform.position;
            Assert.Equal(2, corners.positionCount);
            AssertNear(GameObject.Find("From").transform.position, corners.GetPosition(0));
            AssertNear(to, corners.GetPosition(1));
            // The listener added above collects every log message; no exception may have been
            // logged along the way.
            Assert.DoesNotContain(logs, l => l.Contains("Exception"));
            Assert.Contains("Refresh", Host.ScreenText());
        }

        [Fact]
        public void TriangleLookupTesterFindsTheTriangleAndItsWeight()
        {
            Start();
            var go = new GameObject("TriangleLookupTester");
            go.SetActive(false);
            var tester = go.AddComponent<TriangleLookupTester>();
            Set(tester, "mesh", Object.FindObjectOfType<NavSetup>().NavMesh);
            // N(5.5, 0.5) is in cell 2 (x 4 to 6, z 0 to 2), lower-right half because 0.5 < 1.5,
            // so the triangle is 2 × 2 + 1 = 5.
            Set(tester, "target", new GameObject("Target") { transform = { position = N(5.5f, 0.5f) } }.transform);
            Set(tester, "triangleVerts", new[] { N(0f, 0f), N(0f, 2f), N(2f, 0f) }.Select(p => new GameObject { transform = { position = p } }.transform).ToArray());
            // The camera looks down on N(3.5, 2.5) in cell 5, lower-right half, which is triangle
            // 11, a Field triangle with weight 3.
            Set(tester, "camera", CameraOver(N(3.5f, 2.5f)));
            var mode = tester.GetType().GetField("mode", Any);
            // The enum value is parsed from its name through the field's own type.
            mode.SetValue(tester, Enum.Parse(mode.FieldType, "sampleMesh"));
            go.SetActive(true);

            var logs = new List<string>();
            Application.logMessageReceived += (message, trace, type) => logs.Add(message);
            tester.Calculate();
            Assert.Contains("Triangle ID: 5,", logs.Last());

            Host.Press("mouse:left");
            Game.Frames(2);
            Assert.Equal(11, Get(tester, "sampledTriangle"));
            Assert.Equal(3f, Get(tester, "selectedWeight"));

            // Two vertices at one position, as at a seam.
            Assert.Equal(1, new TriangleLookup(new[] { V(0f, 0f), V(0f, 2f), V(2f, 0f), V(2f, 0f), V(0f, 2f), V(2f, 2f) }, new[] { 0, 1, 2, 3, 4, 5 }).GetTriangleID(V(1.5f, 1.5f)));
            // The second triangle moved: a point in it is found there.
            var lookup = new TriangleLookup(new[] { V(0f, 0f), V(0f, 2f), V(2f, 0f), V(10f, 0f), V(10f, 2f), V(12f, 0f) }, new[] { 0, 1, 2, 3, 4, 5 });
            // UpdatePositions moves the second triangle from x 10 to z 10; a point inside its new
            // place comes back unchanged, with id 1.
            lookup.UpdatePositions(new[] { V(0f, 0f), V(0f, 2f), V(2f, 0f), V(0f, 10f), V(0f, 12f), V(2f, 10f) });
            Assert.Equal(V(0.5f, 10.5f), lookup.SamplePosition(V(0.5f, 10.5f), out var id));
            Assert.Equal(1, id);
        }

        [Fact]
        public void StrollingActorWalksBetweenItsPoints()
        {
            Start();
            var actor = Object.FindObjectOfType<StrollingActor>();
            var agent = actor.GetComponent<NavMeshAgent>();
            // The points are the positions of the StrollPoints children, in hierarchy order.
            var points = GameObject.Find("StrollPoints").transform.Cast<Transform>().Select(t => t.position).ToList();
            // Auto-braking is off and the animator's Speed is already 0.5 before any frame.
            Assert.False(agent.autoBraking);
            Assert.Equal(0.5f, actor.GetComponent<Animator>().GetFloat("Speed"));

            var start = actor.transform.position;
            var targets = new HashSet<Vector3>();
            // Over 900 frames the destination must always be one of the points; at least two
            // distinct destinations show that the actor moved on to another point.
            for (var i = 0; i < 900; i++)
            {
                Assert.Contains(agent.destination, points);
                targets.Add(agent.destination);
                Game.Frames(1);
            }
            Assert.True(targets.Count >= 2);
            Assert.NotEqual(start, actor.transform.position);
        }

        [Fact]
        public void PolygonUtilityAndNavUtilsAnswerForTrianglesRectanglesAndSegments()
        {
            // Six points read as two triangles, (0,0),(2,0),(0,2) and (2,0),(2,2),(0,2), which
            // together cover the 2 by 2 square.
            var square = new List<Vector3> { V(0f, 0f), V(2f, 0f), V(0f, 2f), V(2f, 0f), V(2f, 2f), V(0f, 2f) };
            Assert.True(PolygonUtility.IsPointWithinPolygon(square, V(1.5f, 1.5f)));
            Assert.False(PolygonUtility.IsPointWithinPolygon(square, V(2.5f, 1f)));
            // The checks that follow show this rectangle spanning x 0 to 2 and z 0 to 1.
            var rect = new PolygonUtility.Rectangle(V(0f, 0f), 2f, 1f, 0f);
            Assert.True(PolygonUtility.IsPointWithingRect(rect, V(1.5f, 0.5f)));
            Assert.False(PolygonUtility.IsPointWithingRect(rect, V(1.5f, 1.5f)));
            Assert.True(PolygonUtility.CheckRectanglesIntersect(rect, new PolygonUtility.Rectangle(V(1f, 0.5f), 2f, 2f, 0f)));
            Assert.False(PolygonUtility.CheckRectanglesIntersect(rect, new PolygonUtility.Rectangle(V(3f, 0f), 1f, 1f, 0f)));
            Assert.True(PolygonUtility.CheckIfRectangleTriangleIntersect(new PolygonUtility.Triangle(V(1f, 0.5f), V(5f, 0.5f), V(5f, 5f)), rect));
            Assert.False(PolygonUtility.CheckIfRectangleTriangleIntersect(new PolygonUtility.Triangle(V(3f, 3f), V(5f, 3f), V(5f, 5f)), rect));
            var origin = new GameObject().transform;
            AssertNear(V(1f, 1f), PolygonUtility.FindNearestPointOnEdge(origin, new Vector2(4f, 2f), V(5f, 5f)));
            AssertNear(V(-2f, 0f), PolygonUtility.FindNearestPointOnEdge(origin, new Vector2(4f, 2f), V(-5f, 0f)));
            // The segments are 2, 2 and 5 long, so the total is 9 and the half is 4.5. That lies
            // 0.5 into the last segment from (2, 2), at (2.5, 2).
            AssertNear(V(2.5f, 2f), PolygonUtility.FindMidPointOfPath(new[] { V(0f, 0f), V(2f, 0f), V(2f, 2f), V(7f, 2f) }));

            // (1.5, 1.5) lies beyond the hypotenuse x + z = 2.
            Assert.True(NavUtils.PointInsideTriangle(V(0.5f, 0.5f), V(0f, 0f), V(0f, 2f), V(2f, 0f)));
            Assert.False(NavUtils.PointInsideTriangle(V(1.5f, 1.5f), V(0f, 0f), V(0f, 2f), V(2f, 0f)));
            // The closest point is clamped to the segment, so (5, 3) maps to its end at (2, 0).
            AssertNear(V(1f, 0f), NavUtils.ClosestPointOnLine(V(1f, 3f), V(0f, 0f), V(2f, 0f)));
            AssertNear(V(2f, 0f), NavUtils.ClosestPointOnLine(V(5f, 3f), V(0f, 0f), V(2f, 0f)));
            // (1, 3) is 3 above the segment, giving 9. For (5, 3), the nearest point is the end
            // (2, 0), giving 3² + 3² = 18.
            Assert.Equal(9f, NavUtils.PointSegmentDistanceSq(1f, 3f, 0f, 0f, 2f, 0f));
            Assert.Equal(18f, NavUtils.PointSegmentDistanceSq(5f, 3f, 0f, 0f, 2f, 0f));
            // The square's diagonals cross at (1, 1). The second pair has equal slopes and never
            // meets.
            Assert.True(NavUtils.SegmentsIntersect(0, 0, 2, 2, 0, 2, 2, 0));
            Assert.False(NavUtils.SegmentsIntersect(0, 0, 1, 1, 0, 2, 2, 4));
            Assert.True(NavUtils.Approximately(1000f, 1000.0005f));
            Assert.False(NavUtils.Approximately(1f, 1.001f));
        }

        [Fact]
        public void GetRandomPointInsideStaysInsideTheTriangles()
        {
            // Six points read as two separate triangles; in 300 draws the second argument
            // alternates between 0 and 0.1.
            var polygon = new List<Vector3> { V(0f, 0f), V(4f, 0f), V(0f, 4f), V(10f, 10f), V(12f, 10f), V(10f, 11f) };
            for (var i = 0; i < 300; i++)
            {
                var p = PolygonUtility.GetRandomPointInside(polygon, i % 2 * 0.1f);
                Assert.True(NavUtils.PointInsideTriangle(p, V(0f, 0f), V(4f, 0f), V(0f, 4f)) || NavUtils.PointInsideTriangle(p, V(10f, 10f), V(12f, 10f), V(10f, 11f)), p.ToString());
            }
        }

        [Fact]
        public void VirtualTransformRotatesAroundAWorldAxis()
        {
            // Euler(90, 0, 0) starts forward pointing down and up along +z. A 90° turn about world
            // up carries (1, 0, 0) to (0, 0, -1) and up to +x, while forward lies on the axis and
            // stays down.
            var t = new VirtualTransform(V(1f, 0f), Quaternion.Euler(90f, 0f, 0f), Vector3.one, null);
            t.RotateAround(Vector3.zero, Vector3.up, 90f);
            AssertNear(V(0f, -1f), t.position);
            AssertNear(Vector3.down, t.forward);
            AssertNear(Vector3.right, t.up);
        }

        [Fact]
        public void EditorToolsRunFromTheirMenus()
        {
            Start();
            // TriangulationTester: a 3 by 3 grid of spheres, the middle one hidden, triangulated into its mesh.
            var go = new GameObject("TriangulationTester");
            // Configured while inactive and activated once its private fields are set.
            go.SetActive(false);
            var triangulation = go.AddComponent<FieldHospital.TriangulationTester>();
            var filter = go.AddComponent<MeshFilter>();
            Set(triangulation, "size", 3);
            Set(triangulation, "meshFilter", filter);
            go.SetActive(true);
            // With size 3 the first child holds 9 spheres; index 4 is the centre one, and hiding
            // it gives its node a weight different from the rest.
            go.transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
            Call(triangulation, "Triangulate");
            Assert.True(filter.sharedMesh.triangles.Length > 6);
            Assert.Equal(new[] { 0f, 1f }, ((float[])Get(triangulation, "nodeWeights")).Distinct().OrderBy(w => w));
            // A new size from the inspector: the grid is rebuilt on the next frame, not inside OnValidate.
            Set(triangulation, "size", 4);
            // After OnValidate with size 4, the old 9 spheres are still there; one frame later
            // there are 4 × 4 = 16.
            Call(triangulation, "OnValidate");
            Assert.Equal(9, go.transform.GetChild(0).childCount);
            Game.Frames(1);
            Assert.Equal(16, go.transform.GetChild(0).childCount);

            // TerrainTester: the heightmap and each splat map laid on quads over the terrain.
            var terrain = new GameObject("Terrain").AddComponent<Terrain>();
            // Two splat textures plus the heightmap give three quads, at y 8, 16 and 24.
            terrain.terrainData = new TerrainData { alphamapTextures = new[] { new Texture2D(4, 4), new Texture2D(4, 4) } };
            var terrainTester = new GameObject("TerrainTester").AddComponent<FieldHospital.TerrainTester>();
            Set(terrainTester, "t", terrain);
            Call(terrainTester, "Load");
            var quads = ((Transform)Get(terrainTester, "container")).Cast<Transform>().ToList();
            Assert.Equal(new[] { 8f, 16f, 24f }, quads.Select(q => q.position.y));

            // TRSTester reads its target's mesh and draws it flattened.
            var trs = new GameObject("TRSTester").AddComponent<FieldHospital.TRSTester>();
            // The NavSetup mesh of 4 by 3 cells has 5 × 4 = 20 grid vertices.
            Set(trs, "target", Object.FindObjectOfType<NavSetup>().GetComponent<MeshFilter>());
            Set(trs, "point", go.transform);
            Call(trs, "OnValidate");
            Call(trs, "OnDrawGizmos");
            Assert.Equal(20, ((List<Vector3>)Get(trs, "vertices")).Count);

            // NavObstacleHelper gathers the scene's meshes, the navigation mesh among them.
            var helper = new GameObject("NavObstacleHelper").AddComponent<FieldHospital.NavObstacleHelper>();
            // 12 cells × 2 triangles × 3 indices = 72.
            Call(helper, "TestMeshes");
            var obstacles = (List<FieldHospital.NavObstacleHelper.StaticObstacleInfo>)Get(helper, "obstacles");
            Assert.Equal(72, obstacles.Single(o => o.name == "NavSetup").triangles.Length);
            Assert.Contains(obstacles, o => o.name == "TriangulationTester");

#pragma warning disable CS0612
            // CS0612 is the warning for members marked obsolete, silenced around FromMesh; the
            // graph built from the triangulated mesh yields an empty path for these two points.
            var graph = FieldHospital.NavGraph.FromMesh(filter.sharedMesh, new Texture2D(4, 4));
#pragma warning restore CS0612
            var path = new List<Vector3> { V(9f, 9f) };
            graph.CalculatePath(V(0f, 0f), V(1f, 1f), path);
            Assert.Empty(path);
        }

        [Fact]
        public void NavGraphAndNodeGraphLinkTheTrianglesAndVerticesOfAMesh()
        {
            // A 2 m square from (1, 1), cut along its diagonal 0-2 into triangles (0, 1, 2) and (0, 2, 3), the diagonal
            // running opposite ways in the two; of five area columns over it, only the second is area 1 (opaque black).
            var mesh = new Mesh { vertices = new[] { V(1f, 1f), V(1f, 3f), V(3f, 3f), V(3f, 1f) }, triangles = new[] { 0, 1, 2, 0, 2, 3 } };
            // Only alpha separates the columns: column 1 is opaque and the others are transparent.
            var areas = new Texture2D(5, 1);
            areas.SetPixels32(Enumerable.Range(0, 5).Select(x => new Color32(0, 0, 0, (byte)(x == 1 ? 255 : 0))).ToArray());
#pragma warning disable CS0612
            var graph = FieldHospital.NavGraph.FromMesh(mesh, areas);
#pragma warning restore CS0612
            // (1.5, 2.5) falls in triangle (0, 1, 2), area 1, and (2.5, 1.5) in (0, 2, 3), area 0.
            var upper = graph.PositionToTriangle(V(1.5f, 2.5f));
            var lower = graph.PositionToTriangle(V(2.5f, 1.5f));
            Assert.Equal((0, 1, 2, 1), (upper.i0, upper.i1, upper.i2, upper.area));
            Assert.Equal((0, 2, 3, 0), (lower.i0, lower.i1, lower.i2, lower.area));
            // Each triangle's only neighbour is the other one, across the shared diagonal.
            var neighbours = (FieldHospital.NavNeighbours[])Get(graph, "neighbours");
            Assert.Equal(new[] { 1 }, neighbours[0].t);
            Assert.Equal(new[] { 0 }, neighbours[1].t);

            // Each vertex is linked to those it shares a triangle with; far points give a plain heuristic.
            var nodes = new FieldHospital.NodeGraph(mesh);
            // Vertex 0 belongs to both triangles, so it is linked to 1, 2 and 3. For a distance of
            // 500 m the heuristic here gives 500000.
            nodes.CalculatePath(V(1f, 1f), V(3f, 1f));
            Assert.Equal(new[] { 1, 2, 3 }, nodes.Nodes[0].neighbours.Select(n => n.index));
            Assert.Equal(500000, nodes.Heuristic(V(0f, 0f), V(500f, 0f)));
        }
    }
}
