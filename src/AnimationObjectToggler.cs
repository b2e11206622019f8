/*
 * Maps each listed GameObject by its name at Start, so calls that pass only a string, such as
 * animation events, can switch one object on or off by name. Lookups go through
 * TryGetAnimationObject, which logs an error and does nothing for an empty name, an unknown name
 * or a destroyed object. DisableAll walks the serialized list directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
	public class AnimationObjectToggler : MonoBehaviour
	{
		[SerializeField] private List<GameObject> _animationObjectsList = new List<GameObject>();
		[SerializeField] Dictionary<string, GameObject> _animationObjectsDictionary;

		private void Start()
		{
			_animationObjectsDictionary = new Dictionary<string, GameObject>();
			foreach (var animationObject in _animationObjectsList)
			{
				// Dictionary.Add throws on a repeated key, so two listed objects with the same
				// name stop the map from being built past that point.
				_animationObjectsDictionary.Add(animationObject.name, animationObject);
			}
		}

		private bool TryGetAnimationObject(string itemName, out GameObject item)
		{
			if (String.IsNullOrEmpty(itemName))
			{
				Debug.LogError("Animation event has no item name specified.", gameObject);
				item = null;
				return false;
			}
			if (!_animationObjectsDictionary.TryGetValue(itemName, out item))
			{
				Debug.LogError(gameObject.name + " has no " + itemName + " item, required by animation.", gameObject);
				return false;
			}
			if (item == null)
			{
				Debug.LogError(itemName + " item does not exist anymore and cannot be used in animation", gameObject);
				return false;
			}
			return true;
		}

		public void DisableTargetObject(string itemName)
		{
			if (TryGetAnimationObject(itemName, out GameObject item))
			{
				item.SetActive(false);
			}
		}
		public void EnableTargetObject(string itemName)
		{
			if (TryGetAnimationObject(itemName, out GameObject item))
			{
				item.SetActive(true);
			}
		}

		public void DisableAll()
		{
			foreach (var animationObject in _animationObjectsList)
			{
				animationObject.SetActive(false);
			}
		}

	}
}
