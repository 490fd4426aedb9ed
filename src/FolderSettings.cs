/*
 * Keeps the folders to index in settings.xml under PublicConst.SettingsFolder, as a "folders" root
 * with one "folder" element per path carrying isIndex and types attributes. Every method reloads
 * the file from disk instead of caching it. Adding creates the file on first use, while lookups
 * and removal match paths case-insensitively. Stored entries feed either a ListView or a list of
 * FolderInfo objects with lower-cased types. Failures inside the try blocks come back only as a
 * false result, or are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace fulltextsearch.lib.FileSearch
{
    class FolderSettings
    {
        /// <summary>
        /// 添加文件夹到设置信息
        /// </summary>
        /// <param name="folder">文件夹名称：绝对路径</param>
        /// <param name="indexedTypes">建立索引的文件类型</param>
        public static Boolean AddIndexFolder(string folder, string indexedTypes)
        {
            // This runs outside the try, so a failure to create the folder throws to the caller
            // instead of returning false.
            if (!Directory.Exists(PublicConst.SettingsFolder))
            {
                Directory.CreateDirectory(PublicConst.SettingsFolder);
            }
            try
            {
                // Returns false when the settings file cannot be read or saved.
                string filePath = PublicConst.SettingsFolder + "\\settings.xml";

                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities referenced by
                // the file.
                xmlDoc.XmlResolver = null;
                XmlNode rootNode = null;

                // On first use the file gets a declaration using PublicConst.EncodingType and an
                // empty "folders" root before the entry is appended.
                if (!File.Exists(filePath))
                {
                    XmlDeclaration dec = xmlDoc.CreateXmlDeclaration("1.0", PublicConst.EncodingType, null);
                    xmlDoc.AppendChild(dec);
                    rootNode = xmlDoc.CreateElement("folders");
                    xmlDoc.AppendChild(rootNode);

                }
                else
                {
                    xmlDoc.Load(filePath);
                    rootNode = xmlDoc.SelectSingleNode("folders");
                }
                // Nothing checks for an existing entry, so adding the same path twice stores two
                // elements. CheckIsFolderAdded can detect this beforehand.
                XmlElement node = xmlDoc.CreateElement("folder");
                // New entries always start with isIndex "false". The types string is stored as
                // given, for example ".txt;.pdf", and split later by ReStoreFolderInfos.
                node.SetAttribute("isIndex", "false");
                node.SetAttribute("types", indexedTypes);
                node.InnerText = folder;
                rootNode.AppendChild(node);
                xmlDoc.Save(filePath);
            }
            catch
            { return false; }
            return true;
        }

        public static Boolean CheckIsFolderAdded(string folder)
        {
            try
            {
                string filePath = PublicConst.SettingsFolder + "\\settings.xml";
                XmlDocument xmlDoc;
                XmlNode rootNode;
                // Without a settings file this returns false and creates nothing.
                if (File.Exists(filePath))
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    rootNode = xmlDoc.SelectSingleNode("folders");

                    foreach (XmlNode childNode in rootNode.ChildNodes)
                    {
                        string innerText = childNode.InnerText;

                        // Both sides are lower-cased, so "C:\Docs" matches "c:\docs". Trailing
                        // separators are not normalized, so "C:\Docs\" does not match.
                        if (folder.ToLower() == innerText.ToLower())//found this folder
                        {
                            return true;
                        }



                    }
                }
            }
            catch
            { }
            return false;
        }

        public static Boolean RemoveIndexFolder(string folder)
        {
            try
            {
                string filePath = PublicConst.SettingsFolder + "\\settings.xml";
                XmlDocument xmlDoc;
                XmlNode rootNode;
                if (File.Exists(filePath))
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    rootNode = xmlDoc.SelectSingleNode("folders");

                    foreach (XmlNode childNode in rootNode.ChildNodes)
                    {
                        string innerText = childNode.InnerText;

                        if (folder.ToLower() == innerText.ToLower())//found this folder
                        {
                            // The method returns right after the removal, so the foreach never
                            // continues over the changed ChildNodes. Only the first matching entry
                            // is removed and saved.
                            rootNode.RemoveChild(childNode);
                            xmlDoc.Save(filePath);
                            return true;
                        }
                    }
                }
            }
            catch
            { }
            return false;
        }



        public static Boolean ShowFolderInListView(ref ListView lv)
        {
            try
            {
                string filePath = PublicConst.SettingsFolder + "\\settings.xml";
                // The list is cleared before the file check, so a missing settings file leaves it
                // empty and still returns true.
                lv.Items.Clear();
                XmlDocument xmlDoc;
                XmlNode rootNode;
                if (File.Exists(filePath))
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    rootNode = xmlDoc.SelectSingleNode("folders");

                    foreach (XmlNode childNode in rootNode.ChildNodes)
                    {
                        // Attributes are read by position: 0 is isIndex and 1 is types, the order
                        // in which AddIndexFolder sets them. An element lacking them throws and
                        // makes the method return false.
                        string isIndex = childNode.Attributes[0].Value;

                        string indexedTypes = childNode.Attributes[1].Value;
                        string folder = childNode.InnerText;

                        // The first column shows the folder path, and a subitem shows the raw
                        // types string.
                        ListViewItem lvItem = lv.Items.Add(folder);
                        lvItem.SubItems.Add(indexedTypes);
                    }
                    
                }
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>
        /// Any read or parse error leaves folderInfos holding the entries added before the failure,
        /// and returns false.
        /// </summary>
        public static Boolean ReStoreFolderInfos(ref List<FolderInfo> folderInfos)
        {
            try
            {
                string filePath = PublicConst.SettingsFolder + "\\settings.xml";
                XmlDocument xmlDoc;
                XmlNode rootNode;
                // A missing file leaves folderInfos unchanged and returns true.
                if (File.Exists(filePath))
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    rootNode = xmlDoc.SelectSingleNode("folders");

                    foreach (XmlNode childNode in rootNode.ChildNodes)
                    {
                        String isIndex = childNode.Attributes[0].Value;

                        String indexedTypes = childNode.Attributes[1].Value;
                        String folder = childNode.InnerText;

                        // For example, ".TXT;;.Pdf;" splits into ".TXT" and ".Pdf" because empty
                        // entries are dropped. They are then lower-cased to ".txt" and ".pdf".
                        string[] aryTypes = indexedTypes.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        List<string> lstTypes = new List<string>();
                        foreach (string type in aryTypes)
                        { 
                            lstTypes.Add(type.ToLower());
                        }

                        folderInfos.Add( new FolderInfo(folder, lstTypes));
                    }

                }
            }
            catch
            { return false; }
            return true;
        }




    }
}
