using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace iValidator.Core
{
    /// <summary>
    /// The program's settings, kept in one file in the user's application-data folder. A value
    /// missing from the file takes its default.
    /// </summary>
    public static class clsAppSettings
    {
        private static Dictionary<string, string> _values = new Dictionary<string, string>();
        private static bool _isImmediateExecute = true;

        /// <summary>
        /// The settings file: PortTrace\settings.config under the application-data folder.
        /// </summary>
        private static string SettingsFile
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PortTrace"), "settings.config");
            }
        }

        /// <summary>
        /// Reads the settings file; values it lacks keep their defaults.
        /// </summary>
        public static void Initialize()
        {
            _values.Clear();
            if (!File.Exists(SettingsFile)) { return; }
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(SettingsFile);
            foreach (XmlElement setting in xDoc.SelectNodes("settings/setting"))
            {
                _values[setting.GetAttribute("name")] = setting.InnerText;
            }
        }

        /// <summary>
        /// While true each setter writes the file at once; while false setters only keep the
        /// value, and setting it true again writes the file once.
        /// </summary>
        public static bool IsImmediateExecute
        {
            set
            {
                _isImmediateExecute = value;
                if (_isImmediateExecute) { usrSave(); }
            }
        }

        public static string Application_OpenFileFolder
        {
            get { return usrGet("Application_OpenFileFolder", Environment.GetFolderPath(Environment.SpecialFolder.Personal)); }
            set { usrSet("Application_OpenFileFolder", value); }
        }

        public static string Application_DiagramFolder
        {
            get { return usrGet("Application_DiagramFolder", Environment.GetFolderPath(Environment.SpecialFolder.Personal)); }
            set { usrSet("Application_DiagramFolder", value); }
        }

        /// <summary>
        /// The path of Informatica's pmrep client started by the repository dialog.
        /// </summary>
        public static string Application_PmrepPath
        {
            get { return usrGet("Application_PmrepPath", "pmrep"); }
            set { usrSet("Application_PmrepPath", value); }
        }

        public static Color Application_DiagramSourceColor
        {
            get { return ColorTranslator.FromHtml(usrGet("Application_DiagramSourceColor", "#CCFFCC")); }
        }

        public static Color Application_DiagramMappletColor
        {
            get { return ColorTranslator.FromHtml(usrGet("Application_DiagramMappletColor", "#FFE5CC")); }
        }

        public static Color Application_DiagramTargetColor
        {
            get { return ColorTranslator.FromHtml(usrGet("Application_DiagramTargetColor", "#CCE5FF")); }
        }

        public static Color Application_DiagramTransformationColor
        {
            get { return ColorTranslator.FromHtml(usrGet("Application_DiagramTransformationColor", "#FFFFCC")); }
        }

        public static int Form_frmSelectInstancePorts_Width
        {
            get { return int.Parse(usrGet("Form_frmSelectInstancePorts_Width", "658"), CultureInfo.InvariantCulture); }
            set { usrSet("Form_frmSelectInstancePorts_Width", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public static int Form_frmSelectInstancePorts_Height
        {
            get { return int.Parse(usrGet("Form_frmSelectInstancePorts_Height", "612"), CultureInfo.InvariantCulture); }
            set { usrSet("Form_frmSelectInstancePorts_Height", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public static int Form_frmSelectInstancePorts_pnlLeft_Width
        {
            get { return int.Parse(usrGet("Form_frmSelectInstancePorts_pnlLeft_Width", "350"), CultureInfo.InvariantCulture); }
            set { usrSet("Form_frmSelectInstancePorts_pnlLeft_Width", value.ToString(CultureInfo.InvariantCulture)); }
        }

        private static string usrGet(string name, string defaultValue)
        {
            string value;
            return _values.TryGetValue(name, out value) ? value : defaultValue;
        }

        private static void usrSet(string name, string value)
        {
            _values[name] = value;
            if (_isImmediateExecute) { usrSave(); }
        }

        private static void usrSave()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            XmlDocument xDoc = new XmlDocument();
            XmlElement root = xDoc.CreateElement("settings");
            xDoc.AppendChild(root);
            foreach (KeyValuePair<string, string> pair in _values)
            {
                XmlElement setting = xDoc.CreateElement("setting");
                setting.SetAttribute("name", pair.Key);
                setting.InnerText = pair.Value;
                root.AppendChild(setting);
            }
            xDoc.Save(SettingsFile);
        }
    }
}
