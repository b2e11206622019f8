/*
Summary: Easy data sheet access at runtime.
*/

using UnityEngine;

namespace Base
{
	public partial class GameData : Singleton<GameData>
	{
		#region [=====] DataSheet and Row Classes [=====]

		// Data sheet class containing multiple rows
		public partial class DataSheet_Morale : DataSheetBase<DataRow_Morale>, IDataSheet
		{
			/// <summary>
			/// Declared partial, so more accessors for this sheet may sit in another part of the
			/// class.
			/// </summary>
			public DataSheet_Morale() { }
			public DataSheet_Morale(string filePath, bool forceCommas) : base(filePath, forceCommas) { }

			// Override CreateRow to create record specific row type
			protected override DataRow_Morale CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null) { return new DataRow_Morale(headers, cellsRaw, forceCommas); }

			// Helper method to access rows indirectly (intellisense)
			DataRow IDataSheet.this[string key] { get { return this[key]; } }

			// Row accessors (intellisense)
			public DataRow_Morale	energy_depletion	{ get { return this["energy_depletion"];	} }
		}
		#endregion
	}
}
