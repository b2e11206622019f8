/*
 * Sets one named bool parameter on the sibling Animator to true, once, at Start.
 */
using UnityEngine;

namespace Base
{
	public class AnimationTrigger : MonoBehaviour
	{
		[SerializeField] private string Parameter;
		private Animator AnimatorController;

		private void Start()
		{
			AnimatorController = GetComponent<Animator>();
			AnimatorController.SetBool(Parameter, true);
		}
	}
}
