/*
 * Loads and saves the application's settings, one tSettings object, as XML in a settings folder
 * under application data. DoLoad starts from defaults and replaces them only when the file exists
 * and deserialises; any error leaves the defaults. DoStore overwrites the file with the current
 * ApplicationSettings and ignores all errors.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TagTracker
{
    class tSettingsClass
    {
        public tSettings ApplicationSettings;

        public tSettingsClass()
        {
            ApplicationSettings = new tSettings();
        }

        private string Settings_GetDataPath() { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + "Velnoria" + System.IO.Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + System.IO.Path.DirectorySeparatorChar + "Settings"; }

        public void DoLoad()
        {
            try
            {
                ApplicationSettings = new tSettings();

                string path = Settings_GetDataPath();
                string fn = path + System.IO.Path.DirectorySeparatorChar + "settings_001.xml";
                // Default namespace from the assembly name; DoStore uses the same one, and
                // CanDeserialize rejects a file whose root element name or namespace does not
                // match.
                XmlSerializer serializer = new XmlSerializer(typeof(tSettings), typeof(Program).Assembly.GetName().Name);

                DirectoryInfo dir = new DirectoryInfo(path);

                if (dir.Exists && File.Exists(fn))
                {
                    // The finally block below closes the reader and then the stream whatever the
                    // outcome.
                    FileStream f = new FileStream(fn, FileMode.OpenOrCreate);
                    XmlReader xmlReader = XmlReader.Create(f);

                    try
                    {
                        // A non-matching root element leaves the fresh defaults set above.
                        if (serializer.CanDeserialize(xmlReader)) { ApplicationSettings = (tSettings)serializer.Deserialize(xmlReader); }
                    }
                    catch
                    {
                        ApplicationSettings = new tSettings();
                    }
                    finally
                    {
                        xmlReader.Close();
                        f.Close();
                    }
                }
            }
            catch
            {
                ApplicationSettings = new tSettings();
            }
        }

        public void DoStore()
        {
            try
            {
                string path = Settings_GetDataPath();
                string fn = path + System.IO.Path.DirectorySeparatorChar + "settings_001.xml";
                XmlSerializer serializer = new XmlSerializer(typeof(tSettings), typeof(Program).Assembly.GetName().Name);

                DirectoryInfo dir = new DirectoryInfo(path);
                if (!dir.Exists) { dir.Create(); }

                // FileMode.Create truncates an existing file first, so a failed Serialize can
                // leave it empty or partial, and DoLoad then falls back to defaults.
                FileStream f = new FileStream(fn, FileMode.Create);
                XmlWriterSettings settings = new XmlWriterSettings();
                XmlWriter xmlWriter = XmlWriter.Create(f, settings);

                try
                {
                    serializer.Serialize(xmlWriter, ApplicationSettings);
                }
                catch
                {
                    // Ignored 
                }
                finally
                {
                    xmlWriter.Close();
                    f.Close();
                }
            }
            catch
            {
                // Ignored 
            }
        }
    }

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor and public get and set on each saved
    /// property; the constructor values are the defaults used whenever nothing loads.
    /// </summary>
    public class tSettings
    {
        public string DefaultSiteName { get; set; }
        public bool DefaultP3ExportSelected { get; set; }
        public bool DefaultP3ZipFile { get; set; }

        public tSettings()
        {
            DefaultSiteName = "";
            DefaultP3ExportSelected = false;
            DefaultP3ZipFile = false;
        }
    }
}
