/*
 * Serializable settings for one rename step: the action, whether positions come from indices or
 * delimiters, which occurrence to start from, and the index and delimiter to use.
 */
using System;

namespace Base
{
	[Serializable]
	public class RenamingToolHolder
	{
		public enum RenamingActions { Insert, RemoveRange, RemoveAt, MoveSection, Replace, NewName, ToPrefabName }
		public enum RenamingMethod { Indices, Delimiters }
		public enum RenamingPosition { First, Nth, Last }

		public RenamingActions ActionToPerform { get; set; }
		public RenamingMethod MethodToUse { get; set; }
		public RenamingPosition IndexToStartWith { get; set; }
		public RenamingPosition DelimiterIndexToStartWith { get; set; }
		public int Index { get; set; }
		public string Delimiter { get; set; }
	}

}
