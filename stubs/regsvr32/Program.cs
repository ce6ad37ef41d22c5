// Stand-in for Windows' regsvr32.exe, which doesn't exist here. It loads the assembly named by
// its last argument and creates CLSID\{guid} under HKEY_CLASSES_ROOT for each type that carries
// a GuidAttribute. A file it can't load gives a non-zero exit and registers nothing.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Regsvr32
{
    /// <summary>
    /// 控件注册程序(替身)
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            Type[] types;
            try
            {
                types = Assembly.LoadFrom(args[args.Length - 1]).GetTypes();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 3;
            }
            foreach (Type type in types)
            {
                if (type.IsDefined(typeof(GuidAttribute), false))
                    Registry.ClassesRoot.CreateSubKey(@"CLSID\" + type.GUID.ToString("B")).Close();
            }
            return 0;
        }
    }
}
