/*
 * Lets the user pick a file to attach to a feature, and later opens the file that a feature row
 * points at. SelectFile can return a path relative to the folder of the project's data source.
 * Open resolves that path back through GetAbsolutePath against the same folder, so both must keep
 * using the same base. HotLink holds no state, and its single instance only groups the calls.
 */
using System;
using System.Windows.Forms;
using DataProvider.Features;
using VeldaZa.Tools;
using System.IO;
using MelteDor.Project;
using System.Diagnostics;
using DataProvider;

namespace MelteDor.Tools
{
	public class HotLink
	{
		#region Constructor/Destructor

		/// <summary>
		/// Konstruktor
		/// </summary>
		private HotLink()
		{}

		#endregion	// Constructor/Destructor

        #region Properties

        #region Singleton / Instance

        private static HotLink m_this;

        public static HotLink This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new HotLink();
                }
                return m_this;
            }
        }

        #endregion
        #endregion // Properties

        #region Public methods

        /// <summary>
        /// Returns null when the dialog is cancelled. Otherwise it returns the chosen file, made
        /// relative to the folder of project.DataSource when relative is true, so that
        /// GetAbsolutePath can rebuild it later.
        /// </summary>
        public string SelectFile(IWin32Window parent, Project.Project project, bool relative, string initValue)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Vybrat soubor";
                dlg.FileName = initValue;
                dlg.Multiselect = false;

                if (dlg.ShowDialog(parent) == DialogResult.OK) 
                {
                    string path = relative
                        ? VeldaZa.Tools.Tools.GetRelativePath(Path.GetDirectoryName(project.DataSource.ToString()), dlg.FileName)
                        : dlg.FileName;

                    return path;
                }
            }

            return null;
        }

        public void Open(IWin32Window parent, Project.Project project, IFeatureDataRow row, string hotLinkColumn)
        {
            if (row == null)
            {
                return;
            }

            // A missing or empty column value yields an empty string, and then nothing is opened
            // and no message is shown.
            string path = row.ColumnSafeValueString(hotLinkColumn, "");
            if (!String.IsNullOrEmpty(path))
            {
                try
                {
                    string fullpath = this.GetAbsolutePath(project, path);
                    if (!File.Exists(fullpath))
                    {
                        // The error shows the path as stored in the row, not the resolved one.
                        Messages.ShowError(parent, String.Format(MelteDor.Properties.ResourceTexts.err_file_not_found, path));
                        return;
                    }

                    // Hands the file to the shell, which opens it with the program associated with
                    // its type.
                    Process.Start(fullpath);
                }
                catch (Exception ex)
                {
                    // The resource text takes the stored path as {0}, and the exception message is
                    // appended as {1}.
                    Messages.ShowError(parent, String.Format(MelteDor.Properties.ResourceTexts.err_cannot_open_file + " {1}.", path, ex.Message));
                }
            }
        }
        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Rooted paths pass through unchanged. Relative ones are joined to the folder of the data
        /// source, e.g. data source D:\maps\p.db and path docs\a.pdf give D:\maps\docs\a.pdf.
        /// </summary>
        private string GetAbsolutePath(Project.Project project, string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return "";
            }

            if (Path.IsPathRooted(path))
            {
                return path;
            }

            return Path.Combine(Path.GetDirectoryName(project.DataSource.ToString()), path);
        }

        #endregion // Private methods
	}
}
