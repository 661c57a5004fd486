/*
 * Applies a structure change to an editable provider, returning true on success, or showing the
 * exception message to the user and returning false.
 */
using System;
using DataProvider;
using DataProvider.Structure;

namespace MelteDor {
	public class FactoryProviderDataStructures {
		public static bool ChangeStructure(System.Windows.Forms.IWin32Window parentForm, IDataProviderEditable provider, DataStructureChange change) {
			try {
				provider.ChangeStructure(change);
				return true;
			} catch (Exception ex) {
				Tools.Messages.ShowError(parentForm, ex.Message);
				return false;
			}
		}
	}
}
