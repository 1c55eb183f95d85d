/*
 * Immutable pairing of a function id, a display name and the key string sent for it.
 */
using System.Windows.Controls;

namespace DRALAVEX.CameraInterfaceService
{
    public class TargetFunction
    {
        /// <summary>
        /// FindFunction compares this with the id stored in settings.
        /// </summary>
        public int Id { get; private set; }

        public string Name { get; private set; }

        public string Keys { get; private set; }

        public TargetFunction(int id, string name, string keys)
        {
            Id = id;
            Name = name;
            Keys = keys;
        }

        /// <summary>
        /// The name, which the configuration dialog's lists show.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
