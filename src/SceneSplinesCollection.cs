/*
 * Specializes the scene object collection for splines under type "spline"; with custom search, an
 * entry matches when its full hierarchy path from SerializationName equals the given name.
 */
namespace Base
{
    public class SceneSplinesCollection : SceneObjectsCollection<BezierSpline>
    {
        public override string objectType { get { return "spline"; } }

        protected override bool CompareObject(int index, string name, bool useCustomSearch = false)
        {
            if (!useCustomSearch)
            {
                return base.CompareObject(index, name);
            }
            return Objects[index].SerializationName == name; 
        }
    }
}
