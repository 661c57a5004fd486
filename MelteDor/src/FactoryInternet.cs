/*
 * Builds a web proxy from the stored Settings values. It returns null when the proxy switch is off
 * or no address is set. The WFS and WMS factories assign the result to their server objects.
 */
using System.Text;
using System.Net;

namespace MelteDor {
	internal class FactoryInternet {

		private static FactoryInternet m_this;
		public static FactoryInternet This {
			get {
				if (m_this == null) {
					m_this = new FactoryInternet();
				}
				return m_this;
			}
		}
		public IWebProxy GetProxy() {
			// Any ProxyOn value above zero counts as on, and a missing entry defaults to 0, which
			// is off.
			bool on = ProgramCore.This.Setting.GetInt("Settings", "ProxyOn", 0) > 0;
			string address = ProgramCore.This.Setting.GetString("Settings", "ProxyAddress", "");			
			if (!on || string.IsNullOrEmpty(address)) {
				return null;
			}
			string login = ProgramCore.This.Setting.GetString("Settings", "ProxyLogin", "");
			string pwd = ProgramCore.This.Setting.GetString("Settings", "ProxyPwd", "");
			IWebProxy webProxy = new WebProxy(address);
			// Credentials are attached only when a login is given, so a password without a login
			// is ignored.
			if (!string.IsNullOrEmpty(login)) {
				webProxy.Credentials = new NetworkCredential(login, pwd);
			}
			return webProxy;
		}
	}
}
