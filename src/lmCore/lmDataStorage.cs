using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace lmCore
{
    /// <summary>
    /// Backups of the device data as XML: every value the modules of lmModules hold. A module keeps
    /// each value in a public field (the underscore fields, the EQ bands' fields, the mode names,
    /// the passwords); its plain-named properties are views whose changes go to the device. So a
    /// backup writes the public fields and reads them back as plain values, into the same module
    /// instances, band objects and arrays, all but KeptSystemFields.
    /// </summary>
    public static class lmDataStorage
    {
        private const string RootName = "lmDataStorage";

        private const string ItemName = "Item";

        /// <summary>
        /// Facts of the connected device (its id and current mode) and what stays behind the
        /// password checks (the user level and the passwords): a loaded backup leaves them as they were.
        /// </summary>
        private static readonly string[] KeptSystemFields =
        {
            nameof(lmSystemModule._deviceId), nameof(lmSystemModule._deviceModeCall), nameof(lmSystemModule._user),
            nameof(lmSystemModule._keyboardLockPassword), nameof(lmSystemModule._systemAuthorityPassword),
        };

        /// <summary>
        /// Writes all module data to filePath (the folder must exist); throws on an IO failure.
        /// </summary>
        public static void Save(string filePath)
        {
            ToXml().Save(filePath);
        }

        /// <summary>
        /// Reads a backup into the modules. A file that is not a whole backup returns false with
        /// the reason in result, and the data stay as they were.
        /// </summary>
        public static bool Load(string filePath, out string result)
        {
            XmlDocument doc = new XmlDocument();
            // Mode names are padded with spaces; an all-space name must survive.
            doc.PreserveWhitespace = true;
            try
            {
                doc.Load(filePath);
                if (doc.DocumentElement.Name != RootName)
                {
                    throw new FormatException("it holds no device data.");
                }
            }
            catch (Exception ex)
            {
                result = filePath + ": " + ex.Message;
                return false;
            }

            lmModules modules = lmModules.GetInstance();
            XmlDocument before = ToXml();
            try
            {
                ReadFields(doc.DocumentElement, modules);
            }
            catch (Exception ex)
            {
                ReadFields(before.DocumentElement, modules);
                result = filePath + ": " + ex.Message;
                return false;
            }
            result = "";
            return true;
        }

        private static XmlDocument ToXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(RootName);
            doc.AppendChild(root);
            WriteFields(root, lmModules.GetInstance());
            return doc;
        }

        private static bool IsPlain(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        private static object Parse(Type type, string text)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static void WriteFields(XmlElement parent, object obj)
        {
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                XmlElement element = parent.OwnerDocument.CreateElement(field.Name);
                parent.AppendChild(element);
                WriteValue(element, field.GetValue(obj));
            }
        }

        private static void WriteValue(XmlElement element, object value)
        {
            if (value == null)
            {
                return;
            }
            Array array = value as Array;
            if (array != null)
            {
                foreach (object item in array)
                {
                    XmlElement child = element.OwnerDocument.CreateElement(ItemName);
                    element.AppendChild(child);
                    WriteValue(child, item);
                }
            }
            else if (IsPlain(value.GetType()))
            {
                element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            else
            {
                WriteFields(element, value);
            }
        }

        private static void ReadFields(XmlElement parent, object obj)
        {
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (obj is lmSystemModule && Array.IndexOf(KeptSystemFields, field.Name) >= 0)
                {
                    continue;
                }
                XmlElement element = parent[field.Name];
                if (element == null)
                {
                    throw new FormatException(parent.Name + " has no " + field.Name + ".");
                }
                if (IsPlain(field.FieldType))
                {
                    field.SetValue(obj, Parse(field.FieldType, element.InnerText));
                }
                else
                {
                    ReadInto(element, field.GetValue(obj));
                }
            }
        }

        /// <summary>
        /// Fills an existing array or object in place.
        /// </summary>
        private static void ReadInto(XmlElement element, object target)
        {
            Array array = target as Array;
            if (array == null)
            {
                ReadFields(element, target);
                return;
            }
            XmlNodeList items = element.SelectNodes(ItemName);
            if (items.Count != array.Length)
            {
                throw new FormatException(element.Name + " has " + items.Count + " items instead of " + array.Length + ".");
            }
            Type itemType = array.GetType().GetElementType();
            for (int i = 0; i < array.Length; i++)
            {
                if (IsPlain(itemType))
                {
                    array.SetValue(Parse(itemType, items[i].InnerText), i);
                }
                else
                {
                    ReadInto((XmlElement)items[i], array.GetValue(i));
                }
            }
        }
    }
}
