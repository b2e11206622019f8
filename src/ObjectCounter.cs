/*
 * Holds a name prefix and serialized prefab instance data, plus a runtime map from names to object
 * lists and a list of names.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{

	public class ObjectCounter : MonoBehaviour
	{
		[SerializeField] private string _prefix;
		[SerializeField] private PrefabInstancesData[] _objects;

		private Dictionary<string, List<GameObject>> _objectsByName = new Dictionary<string, List<GameObject>>();
		private List<string> _namesSortedByOccurances = new List<string>();

	}

}
