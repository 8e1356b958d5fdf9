// A stand-in for the Windows Runtime's app settings: the values are kept in memory for the life of
// the process.
using System.Collections.Generic;

namespace Windows.Storage
{
    public enum ApplicationDataCreateDisposition
    {
        Always
    }

    public class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer();
    }

    public class ApplicationDataContainer
    {
        public Dictionary<string, ApplicationDataContainer> Containers { get; } = new Dictionary<string, ApplicationDataContainer>();

        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Always creates the named child container when it is missing, and returns the one there otherwise.
        /// </summary>
        public ApplicationDataContainer CreateContainer(string name, ApplicationDataCreateDisposition disposition)
        {
            Containers.TryAdd(name, new ApplicationDataContainer());
            return Containers[name];
        }
    }
}
