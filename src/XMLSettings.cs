/*
 * Stores named settings as child elements of an XML file's root element, with reads and writes
 * serialized by a mutex. Reads parse the file once and reuse the loaded document until a write or
 * restore marks it stale. Each write reloads the file, changes or appends the element, then saves
 * the file and a ".bak" copy. Errors are swallowed, and a failed read returns an empty string.
 */
using System.Xml;

namespace NORLANIA
{
    class XMLSettings
    {
        private string XMLFile;
        private XmlTextReader Reader;
        private XmlDocument Document;
        private System.Threading.Mutex ReadWriteMutex;
        /// <summary>
        /// Starts true so the first read loads the file; writes and restores set it again so the
        /// next read reparses.
        /// </summary>
        private bool NeedUpdate = true;

        public XMLSettings(string xmlFile)
        {
            XMLFile = xmlFile;
            ReadWriteMutex = new System.Threading.Mutex();
        }

        //Update the value of a setting
        public void UpdateSetting(string setting, string value)
        {
            ReadWriteMutex.WaitOne();
            NeedUpdate = true;

            // open xml doc
            try
            {
                Reader = new XmlTextReader(XMLFile);
                // A null resolver stops the reader from resolving external resources referenced by
                // the file.
                Reader.XmlResolver = null;
                Reader.WhitespaceHandling = WhitespaceHandling.None;
                Reader.MoveToContent();
                Document = new XmlDocument();
                Document.Load(Reader);
                Reader.Close();

                //does setting exist?
                XmlNodeList Nodes = Document.GetElementsByTagName(setting);
                // The tag search covers the whole document, so only the first match anywhere is
                // updated; new settings go directly under the root.
                if (Nodes.Count != 0)
                {
                    //update value in xml
                    Nodes[0].InnerText = value;
                }
                //else make setting & add it to settings
                else
                {
                    XmlNode root = Document.DocumentElement;
                    XmlElement element = Document.CreateElement(setting);
                    element.InnerText = value;
                    root.AppendChild(element);
                }

                Document.Save(XMLFile);
                // Saving the same document twice keeps the backup in step with each successful
                // write.
                Document.Save(XMLFile + ".bak");
            }
            catch { if (Reader != null) Reader.Close(); }

            ReadWriteMutex.ReleaseMutex();
        }

        public string ReadSetting(string setting)
        {
            ReadWriteMutex.WaitOne();
            XmlNodeList settingList;

            // open xml doc
            try
            {
                if (NeedUpdate == true)
                {
                    Reader = new XmlTextReader(XMLFile);
                    Reader.XmlResolver = null;
                    Reader.WhitespaceHandling = WhitespaceHandling.None;
                    Reader.MoveToContent();
                    Document = new XmlDocument();
                    Document.Load(Reader);
                    Reader.Close();
                    NeedUpdate = false;
                }
                settingList = Document.GetElementsByTagName(setting);
            }
            catch{
                if (Reader != null) Reader.Close();
                // Released here because this early return skips the release below.
                ReadWriteMutex.ReleaseMutex();
                return "";
            }

            // return value
            ReadWriteMutex.ReleaseMutex();
            // A missing setting and a read failure both yield "".
            return settingList.Count > 0 ? settingList[0].InnerText : "";
        }

        /// <summary>
        /// Backup settings to settings.bak
        /// </summary>
        public void Backup()
        {
            System.IO.File.Copy(XMLFile, XMLFile + ".bak", true);
        }

        /// <summary>
        /// Restore settings.xml from backup
        /// </summary>
        public void Restore()
        {
            try
            {
                // NeedUpdate is set only if the copy succeeds, so a missing backup leaves the
                // cached document in use.
                System.IO.File.Copy(XMLFile + ".bak", XMLFile, true);
                NeedUpdate = true;
            }
            catch { }
        }
    }
}
