// Part of PlugInHost, the stand-in for the host program.
namespace PlugInHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
