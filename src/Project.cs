/*
 * Holds a project's name and id, both set once in the constructor and exposed read-only.
 */
namespace TimeTraker
{
    public class Project
    {
        private string _projectName;
        private int _projectId;

        public Project(string strProjectName, int projectId)
        {
            this._projectName = strProjectName;
            this._projectId = projectId;
        }

        public string ProjectName { get { return _projectName; } }
        public int ProjectId { get { return _projectId; } }
    }
}
