using System;
using System.Reflection;
using System.Windows.Forms;

namespace Program.Tests
{
    /// <summary>
    /// What the tests reach inside the program's controls: private fields, and the clicks and loads
    /// that showing and using a control would hand it.
    /// </summary>
    internal static class Reach
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A field of the object or of one of its base classes.</summary>
        internal static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>What a mouse click hands a control: its own OnClick.</summary>
        internal static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the Load handlers, as showing the control would.</summary>
        internal static void Load(UserControl c)
        {
            typeof(UserControl).GetMethod("OnLoad", Any).Invoke(c, new object[] { EventArgs.Empty });
        }
    }
}
