using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TORVELIX.Tests
{
    /// <summary>
    /// Reaches the forms' private fields and handlers, as the designer and the events do.
    /// </summary>
    static class Priv
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>An event handler's call, as the control raises it.</summary>
        public static void Raise(object form, string handler, object sender)
        {
            Call(form, handler, sender, EventArgs.Empty);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }
    }
}
