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
			// Built at Start from the list, so lookups by name fail if an event fires earlier.
			// Duplicate object names make Add throw.
			_animationObjectsDictionary = new Dictionary<string, GameObject>();
			foreach (var obj in _animationObjectsList)
			{
				_animationObjectsDictionary.Add(obj.name, obj);
			}
		}

		/// <summary>
		/// Shared by the animation-event handlers; logs and returns false for an empty name, an
		/// unknown name, or an object destroyed since Start.
		/// </summary>
		private bool TryGetAnimationObject(string s, out GameObject obj)
		{
			if (String.IsNullOrEmpty(s))
			{
				Debug.LogError("Animation event has no item name specified.", gameObject);
				obj = null;
				return false;
			}
			if (!_animationObjectsDictionary.TryGetValue(s, out obj))
			{
				Debug.LogError(gameObject.name + " has no " + s + " item, required by animation.", gameObject);
				return false;
			}
			if (obj == null)
			{
				Debug.LogError(s + " item does not exist anymore and cannot be used in animation", gameObject);
				return false;
			}
			return true;
		}

		public void DisableTargetObject(string s)
		{
			if (TryGetAnimationObject(s, out GameObject obj))
			{
				obj.SetActive(false);
			}
		}
		public void EnableTargetObject(string s)
		{
			if (TryGetAnimationObject(s, out GameObject obj))
			{
				obj.SetActive(true);
			}
		}

		public void DisableAll()
		{
			foreach (var obj in _animationObjectsList)
			{
				obj.SetActive(false);
			}
		}

	}
}
