using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Xml.Serialization;

namespace ALF.SYSTEM
{
    /// <summary>
    /// Files, processes and services for the clients. Errors come back as text.
    /// </summary>
    public static class WindowsTools
    {
        /// <summary>
        /// The object that XmlSerializer reads from fileName as type; null and the error text on
        /// failure.
        /// </summary>
        public static object XmlDeseerializer(Type type, string fileName, ref string errorMessage, Type[] extraTypes = null)
        {
            errorMessage = "";
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    return new XmlSerializer(type, extraTypes ?? new Type[0]).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
                return null;
            }
        }

        /// <summary>
        /// Writes value to fileName with XmlSerializer; returns "" or the error text.
        /// </summary>
        public static string XmlSerialize(object value, string fileName)
        {
            try
            {
                using (var stream = File.Create(fileName))
                {
                    new XmlSerializer(value.GetType()).Serialize(stream, value);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static void XmlSerialize(object value, string fileName, ref string errorMessage)
        {
            errorMessage = XmlSerialize(value, fileName);
        }

        /// <summary>
        /// Whether the Windows service serviceName is running; false when it can't be read.
        /// </summary>
        public static bool IsServeiceStart(string serviceName)
        {
            try
            {
                using (var service = new ServiceController(serviceName))
                {
                    return service.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts fileName with arguments; returns "" or the error text.
        /// </summary>
        public static string ExecCmd(string fileName, string arguments, bool isWaitForExit, bool isHideWindow, bool isUseShellExecute)
        {
            try
            {
                var process = Process.Start(new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = isUseShellExecute,
                    CreateNoWindow = isHideWindow,
                    WindowStyle = isHideWindow ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal
                });
                if (isWaitForExit && process != null)
                {
                    process.WaitForExit();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// A new object of type with the public properties of source copied by name; null when
        /// a value doesn't fit.
        /// </summary>
        public static object DataClassTransfer(Type type, object source)
        {
            try
            {
                var target = Activator.CreateInstance(type);
                foreach (var property in source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                {
                    var targetProperty = type.GetProperty(property.Name);
                    if (targetProperty != null && targetProperty.CanWrite)
                    {
                        targetProperty.SetValue(target, property.GetValue(source, null), null);
                    }
                }
                return target;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The text of fileName; "" when it can't be read.
        /// </summary>
        public static string ReadFromTxt(string fileName, Encoding encoding)
        {
            try
            {
                return File.ReadAllText(fileName, encoding);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    public static class StringExtension
    {
        /// <summary>
        /// string.Format with the text as the format: "{0}年".FormatTo(2016) gives "2016年".
        /// </summary>
        public static string FormatTo(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
