/*
 * Turns per-node area IDs into travel costs, stored as a Unity asset. LoadWeights copies one ID
 * per node into weights and builds weightMap with one entry per distinct ID, its area name and its
 * cost. Init, also run on editor validation, rebuilds the cache from weightMap so that
 * GetWeightValue can map a node index to a cost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;

namespace Base
{
	[CreateAssetMenu(fileName = "NavNodeData", menuName = "BL/Navigation/NavNodeData")]
	public class NavNodeData : ScriptableObject, INavNodeData
	{
		// If any new areas are added or removed, make sure these names are updated to match.
		const string AreaNotWalkable = "NotWalkable";

		static readonly IDictionary<float, string> IdToName = new Dictionary<float, string>();

		static readonly string[] Areas = 
		{
			"Grass",
			"DirtHard",
			"Cobblestone",
			"Dirt",
			"Field",
		};
		
		[SerializeField] float[] weights;
		[SerializeField] WeightData[] weightMap;
		Dictionary<float,float> cache;

		void OnValidate()
		{
			Init();
		}

		public float GetWeightValue(int idx)
		{
			// Needs Init to have run; an ID absent from weightMap throws.
			return cache[weights[idx]];
		}

		public float GetWeightID(int idx)
		{
			return weights[idx];
		}

		public void Init()
		{
			if (cache == null)
			{
				cache = new Dictionary<float, float>();
			}
			cache.Clear();
			for (var idx = 0; idx < weightMap.Length; idx++)
			{
				var w = weightMap[idx];
				cache.Add(w.nodeW, w.weight);
			}
		}

		public void LoadWeights(float[] nodeWeights)
		{
			IdToName.Clear();
			IdToName[-1] = AreaNotWalkable; // Hard-code this area to match.
			foreach (var name in Areas)
			{
				var area = NavMesh.GetAreaFromName(name);
				IdToName[area] = name;
			}
			
			Array.Resize(ref weights, nodeWeights.Length);
			Array.Copy(nodeWeights, weights, nodeWeights.Length);
			// Each distinct ID must be -1 or a listed area's ID, or the name lookup throws; a cost
			// already cached is preferred over the NavMesh default.
			weightMap = nodeWeights
				.Distinct()
				.OrderBy(v => v)
				.Select(v => new WeightData { nodeW = v, name = IdToName[v], weight = GetAreaCost(v)})
				.ToArray();
		}

		float GetAreaCost(float areaId)
		{
			if (cache != null && cache.TryGetValue(areaId, out var result))
			{
				return result;
			}
			var idx = Mathf.RoundToInt(areaId);
			return NavMesh.GetAreaCost(idx);
		}

		[Serializable]
		struct WeightData
		{
			public string name;
			public float nodeW;
			public float weight;
		}
	}
}
