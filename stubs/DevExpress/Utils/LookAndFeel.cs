// Replacement for the DevExpress WinForms library, written from the project's callers.
// Skins are not drawn: the look-and-feel only keeps the chosen skin name, shared program-wide,
// so the program can read back and store what the user picked.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
	public partial class UserLookAndFeel
	{
		private static readonly UserLookAndFeel s_default = new UserLookAndFeel();
		private string m_skinName = "";

		/// <summary>The program-wide look-and-feel.</summary>
		public static UserLookAndFeel Default { get { return s_default; } }

		public string SkinName
		{
			get { return m_skinName; }
			set { m_skinName = value ?? ""; }
		}

		public void SetSkinStyle(string skinName)
		{
			SkinName = skinName;
		}
	}

	/// <summary>Component through which a form's designer sets the program-wide look-and-feel.</summary>
	public partial class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
	}
}

namespace DevExpress.Skins
{
	public static partial class SkinManager
	{
		private static bool s_formSkins;

		/// <summary>Lets forms take the skin; kept as a flag, no skin is drawn.</summary>
		public static void EnableFormSkins()
		{
			s_formSkins = true;
		}
	}
}
