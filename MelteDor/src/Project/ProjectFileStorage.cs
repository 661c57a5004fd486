/*
 * Stores projects as .xgp files picked through Windows file dialogs. Save falls back to SaveAs
 * when no path is set, and SaveAs sets the path and then calls Save. Opening parses the chosen
 * file into a project and records the path as its data source.
 */
using System.IO;
using System.Windows.Forms;
using MelteDor.Properties;
using MelteDor.Tools;

namespace MelteDor.Project
{
    public class ProjectFileStorage : IProjectStorage
    {
        public void SaveAs(Project project)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.OverwritePrompt = true;
                dlg.Title = "Uložit projekt";
                dlg.Filter = "Project (*.xgp)|*.xgp";

                // On cancel the project is left unchanged and nothing is written.
                if (dlg.ShowDialog(project.Canvas.Parent) == DialogResult.OK)
                {
                    project.DataSource = dlg.FileName;
                    Save(project);
                }
            }
        }

        public void Save(Project project)
        {
            // Without a path, control goes to SaveAs. That call either sets a non-empty file name
            // before calling back here, or stops on cancel, so the two methods do not loop.
            if (project.DataSource == null || string.IsNullOrEmpty(project.DataSource.ToString()))
            {
                SaveAs(project);
                return;
            }

            ProjectWriter pw = new ProjectWriter();
            // Opening a StreamWriter on the path creates or truncates the file before
            // ProjectWriter writes the project into it.
            pw.Write(project, new StreamWriter(project.DataSource.ToString()).BaseStream);
            MRUProjects.GetThis.AddProject(project);
            // The project is added to the recent-projects list and marked clean only after the
            // write returns.
            project.Dirty = false;
        }

        public object SelectDataSourceGui()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                dlg.ShowReadOnly = false;
                dlg.Title = ResourceTexts.proj_open_dlg_title;
                dlg.Filter = ResourceTexts.proj_open_dlg_filter;

                if (dlg.ShowDialog(ProgramCore.This.MainForm) == DialogResult.OK)
                {
                    // Returns the chosen path as a string, or null when the dialog is cancelled.
                    return dlg.FileName;
                }
            }
            return null;
        }

        public Project Open(Project initializedProject, object dataSource)
        {
            ProjectParser parser = new ProjectParser();
            // FileMode.Open throws if the file does not exist.
            using (FileStream fs = new FileStream(dataSource.ToString(), FileMode.Open))
            {
                parser.Load(initializedProject, fs);
            }
            // The returned project is the parser's Project, with its DataSource set to the opened
            // path so that a later Save writes back to the same file.
            parser.Project.DataSource = dataSource.ToString();
            return parser.Project;
        }

    }
}
