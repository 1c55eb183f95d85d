using Microsoft.Win32.TaskScheduler;
using System.Reflection;

namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// Registers this program as a Task Scheduler task so it starts at logon with the highest run
    /// level, avoiding an elevation prompt on each start.
    /// </summary>
    class AutoStartUp
    {
        static string TaskName
        {
            get
            {
                // Enable, Disable and IsEnabled all find the task by this name, so changing it
                // leaves any task already registered under the old name in place.
                return "LaunchXOCameraInterfaceService";
            }
        }

        static string ExecutablePath
        {
            get
            {
                // The task stores this path, so moving the executable after enabling makes the
                // logon task point at a file that is gone.
                Assembly executing = Assembly.GetExecutingAssembly();
                return executing.Location;
            }
        }

        public static bool IsEnabled
        {
            get
            {
                using (TaskService ts = new TaskService())
                { 
                    // Only existence is checked; a task whose path or trigger differs still counts
                    // as enabled.
                    return ts.GetTask(TaskName) != null;
                }
            }
        }

        public static void Enable()
        {
            using (TaskService ts = new TaskService())
            {
                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "Launch DRALAVEX Camera Interface Service at start-up";
                // Highest run level matters because startup exits unless the process runs as an
                // administrator.
                td.Principal.RunLevel = TaskRunLevel.Highest;

                // Create a trigger that will fire the task at logon
                td.Triggers.Add(new LogonTrigger());

                // Create an action that will launch this program whenever the trigger fires 
                td.Actions.Add(new ExecAction(ExecutablePath));

                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(TaskName, td);
            }
        }

        public static void Disable()
        {
            // Get the service on the local machine
            using (TaskService ts = new TaskService())
            {
                // Remove the start-up task
                ts.RootFolder.DeleteTask(TaskName);
            }
        }
    }
}
