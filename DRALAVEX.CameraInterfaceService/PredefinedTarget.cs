/*
 * Base for targets with a fixed list of named key functions: a subclass maps each button to a
 * function id, and GetKeys resolves that id to its keys.
 */
using System.Collections.Generic;

namespace DRALAVEX.CameraInterfaceService
{
    public abstract class PredefinedTarget : Target
    {
        public override string WindowName { get; protected set; }

        public List<TargetFunction> Functions { get; private set; }

        public PredefinedTarget(string windowName)
        {
            WindowName = windowName;
            Functions = new List<TargetFunction>();
        }

        /// <summary>
        /// Linear search that returns the first function with the bound id, or null when none
        /// matches.
        /// </summary>
        public TargetFunction FindFunction(Button b)
        {
            int functionId = GetBoundFunctionId(b);
            foreach (TargetFunction function in Functions)
            {
                if (function.Id == functionId)
                {
                    return function;
                }
            }
            return null;
        }

        /// <summary>
        /// A null result makes Target.ExecuteFunction send nothing.
        /// </summary>
        public override string GetKeys(Button b)
        {
            TargetFunction function = FindFunction(b);
            if (function == null)
            {
                return null;
            }
            return function.Keys;
        }

        public abstract int GetBoundFunctionId(Button b);
    }
}
