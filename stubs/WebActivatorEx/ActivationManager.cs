// Stand-in for WebActivatorEx, which is not served here: before the application starts, ASP.NET calls ActivationManager.Run,
// which calls every [assembly: PreApplicationStartMethod(type, method)] static method of the assemblies in the application's
// bin folder; ApplicationShutdownMethod methods run when the application domain unloads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Hosting;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class BaseActivationMethodAttribute : Attribute
    {
        protected BaseActivationMethodAttribute(Type type, string methodName)
        {
            InvokeType = type;
            MethodName = methodName;
        }

        public Type InvokeType { get; }

        public string MethodName { get; }

        public int Order { get; set; }

        public void InvokeMethod()
        {
            MethodInfo method = InvokeType.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                throw new ArgumentException("The type " + InvokeType.FullName + " has no static method named " + MethodName + ".");
            }
            method.Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : BaseActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : BaseActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    public static class ActivationManager
    {
        private static bool hasInited;

        public static void Run()
        {
            if (hasInited)
            {
                return;
            }
            hasInited = true;
            foreach (var attribute in Attributes<PreApplicationStartMethodAttribute>())
            {
                attribute.InvokeMethod();
            }
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                foreach (var attribute in Attributes<ApplicationShutdownMethodAttribute>())
                {
                    attribute.InvokeMethod();
                }
            };
        }

        private static IEnumerable<T> Attributes<T>() where T : BaseActivationMethodAttribute
        {
            return Assemblies().SelectMany(a => a.GetCustomAttributes(typeof(T), false).Cast<T>()).OrderBy(a => a.Order).ToList();
        }

        /// <summary>The assemblies of the application's bin folder (else of the program's folder) that use this one; the others
        /// are only read, not loaded.</summary>
        private static IEnumerable<Assembly> Assemblies()
        {
            string root = HostingEnvironment.IsHosted ? Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "bin") : AppDomain.CurrentDomain.BaseDirectory;
            string self = typeof(ActivationManager).Assembly.GetName().Name;
            var result = new List<Assembly>();
            foreach (string file in Directory.GetFiles(root, "*.dll"))
            {
                try
                {
                    Assembly read = Assembly.ReflectionOnlyLoadFrom(file);
                    if (read.GetReferencedAssemblies().Any(r => r.Name == self))
                    {
                        result.Add(Assembly.Load(read.GetName()));
                    }
                }
                catch (BadImageFormatException)
                {
                }
                catch (FileLoadException)
                {
                }
            }
            return result;
        }
    }
}
