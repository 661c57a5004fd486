/*
 * Maps a module code to a connector, returning null unless it is "ku" and that module is enabled.
 */
using GisRenderer.Connector;

namespace MelteDor {
	class FactoryConnector {
		public static IConnector GetInstance(string code) {
			if (code == "ku" && ProgramCore.This.ModuleKUEnabled) {
				return new Connector.KUConnector();
			}
			return null;
		}
	}
}
