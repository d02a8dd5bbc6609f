// Stand-in for WebActivatorEx (not served here): runs the start and shutdown methods.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.BaseActivationMethodAttribute), "Run")]

namespace WebActivatorEx
{
    public class BaseActivationMethodAttribute : Attribute
    {
        MethodInfo method;

        public BaseActivationMethodAttribute(Type type, string methodName)
        {
            method = type.GetMethod(methodName);
        }

        public static void Run()
        {
            InvokeAll(typeof(PreApplicationStartMethodAttribute));
            AppDomain.CurrentDomain.DomainUnload += (s, e) => InvokeAll(typeof(ApplicationShutdownMethodAttribute));
        }

        static void InvokeAll(Type attributeType)
        {
            // Only the assembly that defines the attribute type is scanned here, whereas
            // WebActivatorEx scans every assembly the application loads.
            foreach (BaseActivationMethodAttribute a in attributeType.Assembly.GetCustomAttributes(attributeType, false))
            {
                a.method.Invoke(null, null);
            }
        }
    }

    public class PreApplicationStartMethodAttribute : BaseActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public class ApplicationShutdownMethodAttribute : BaseActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }
}
