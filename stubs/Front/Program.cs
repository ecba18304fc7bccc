// Stand-in for the front: loads a plugin's assembly, finds its IFrontPlugin class and asks the
// licence stand-in for its module; only a licensed plugin would be started in a FrontSession.
using System;
using System.Linq;
using System.Reflection;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Attributes;

namespace Front
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: Front.exe <plugin dll>");
                return 2;
            }
            var pluginType = Assembly.LoadFrom(args[0]).GetTypes().Single(t => typeof(IFrontPlugin).IsAssignableFrom(t) && !t.IsAbstract);
            var moduleId = pluginType.GetCustomAttribute<PluginLicenseModuleIdAttribute>()?.ModuleId ?? 0;
            if (!License.IsLicensed(moduleId))
            {
                Console.WriteLine($"Module {moduleId} is not licensed, so the plugin {pluginType.FullName} is not started.");
                return 1;
            }
            new FrontSession(() => (IFrontPlugin)Activator.CreateInstance(pluginType), Console.In, Console.Out).Run();
            return 0;
        }
    }
}
