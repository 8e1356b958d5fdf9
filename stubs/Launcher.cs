// A stand-in for the Windows Runtime's launcher: no store opens here, so it prints the URI it was
// asked to launch.
using System;
using System.Threading.Tasks;

namespace Windows.System
{
    public static class Launcher
    {
        public static Task<bool> LaunchUriAsync(Uri uri)
        {
            Console.WriteLine("Launched " + uri);
            return Task.FromResult(true);
        }
    }
}
