/*
 * Thrown by Target when no process has the target's name; App shows it as a warning.
 */
using System;

namespace DRALAVEX.CameraInterfaceService
{
    public class ProcessNotFoundException : Exception
    {
        public ProcessNotFoundException()
        {
        }
    }
}
