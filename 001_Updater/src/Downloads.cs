/*
 * Groups a working directory and a list of update tasks with a flag for quiet installation.
 */
using System.Collections.Generic;

namespace Updater
{
    internal struct Downloads
    {
        public string WorkingDir;
        public List<UpdateTask> Tasks;
        public bool QuietInstall;

        public Downloads(string sWorkingDir, List<UpdateTask> tasks)
        {
            WorkingDir = sWorkingDir;
            Tasks = tasks;
            // Only this constructor turns quiet install on, so a default(Downloads) leaves it
            // false.
            QuietInstall = true;
        }
    }
}
