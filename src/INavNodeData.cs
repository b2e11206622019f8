/*
 * Per-node weights, loaded from a float array and read by index.
 */
namespace Base
{
    public interface INavNodeData
    {
        float GetWeightValue(int idx);
        float GetWeightID(int idx);
        void Init();
        void LoadWeights(float[] nodeWeights);
    }
}
