/*
 * Keeps a small XML registry of processes in a folder at the root of the install drive. Each
 * registered process gets one process element holding key/value add entries for its id, name,
 * owner, session and admin flag. WriteProcessConfigEntry creates the folder and seed file when
 * needed, records the file path in static fields and appends an entry. IfProcessIsAdmin and
 * RemoveProcess reuse that path, so registration must come first in the same process, and
 * RemoveProcess deletes the file and folder once the last entry is gone. Each method loads the
 * whole document and writes it back in place, and every exception is swallowed.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;

namespace PowerChuteCS
{
    class XmlReaderWriter
    {
        /// <summary>
        /// Name of the folder that is created directly under the drive root taken from the install
        /// path.
        /// </summary>
        private static string PROC_XML_CONFIG_FOLDERNAME = "DALDARAPowerChuteConfig";
        /// <summary>
        /// Set by CreateNewProcessEntry; RemoveProcess deletes this folder when the registry
        /// becomes empty.
        /// </summary>
        private static string PROC_XML_CONFIG_FOLDER_PATH = String.Empty;

        /// <summary>
        /// Full path of the registry file, filled in by CreateNewProcessEntry; it must be set
        /// before IfProcessIsAdmin or RemoveProcess is called.
        /// </summary>
        private static string PROC_XML_CONFIG_FILENAME = String.Empty;
        private static string ENCODING = "utf-8";
        private static string XML_VERSION = "1.0";
        /// <summary>
        /// Each stored field is an add element whose key attribute names the field and whose value
        /// attribute holds its text.
        /// </summary>
        private static string XML_ADD_NODE_NAME = "add";
        private static string XML_KEY_ATTR_NAME = "key";
        private static string XML_VALUE_ATTR_NAME = "value";
        /// <summary>
        /// These keys are written by CreateNewProcessEntry; IfProcessIsAdmin matches PROCID,
        /// SESSION and ISADMIN, while RemoveProcess matches only PROCID.
        /// </summary>
        private static string XML_NODE_NAME_PROCID = "PROCID";
        private static string XML_NODE_NAME_PROCNAME = "PROCNAME";
        private static string XML_NODE_NAME_OWNER = "OWNER";
        private static string XML_NODE_NAME_SESSION = "SESSION";
        private static string XML_NODE_NAME_ISADMIN = "ISADMIN";

        private static string XML_NODE_NAME_CONFIG_SETTINGS = "configsettings";
        private static string XML_NODE_NAME_PROCESS = "process";

        /// <summary>
        /// The leading backslash lets this be joined directly onto the folder path.
        /// </summary>
        private static string XML_CURRENT_PROC_XML_FILE = @"\currentprocess.xml";

        /// <summary>
        /// Seed content for a new file: the XML declaration plus an empty configsettings root.
        /// </summary>
        private static string XML_HEADER_VERSION = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        private static string XML_CONFIG_SETTING_OPEN = "<configsettings>";
        private static string XML_CONFIG_SETTING_CLOSE = "</configsettings>";

        #region WriteOperations
        //Method to read a config entry; returns an empty string
        internal static string ReadConfigEntry()
        {
            return String.Empty;
        }

        //Purpose : Method to Writeout into the User Settings File the process id and other related information of the current user
        internal static void WriteProcessConfigEntry(int procId, string procName, string procOwner, Boolean blnIsAdmin, string appInstallPath, int sessionID)
        {
            // Always appends; there is no check for an existing entry with the same id, so a
            // second call adds a second process element.
            CreateNewProcessEntry(procId, procName, procOwner, blnIsAdmin,appInstallPath, sessionID);
        }

        //Purpose : Method to Create a New XML Node under process node and Set Attributes under that node
        private static void CreateNewProcessEntry(int procId, string procName, string procOwner, Boolean blnIsAdmin, string appInstallPath, int sessionID)
        {
            FileStream fileStream = null;

            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                XmlNode processDataElement = null;
                XmlNode xProcessNode = null;

                string procIdAttrKeyVal, procIdAttrValValue;
                string procNameAttrKeyValue, procNameAttrValValue;
                string procOwnerAttrKeyValue, procOwnerAttrValValue;
                string procSessionOwnerAttrKeyValue;
                string procSessionAttrValValue;

                String PowerChuteConfigFolderPath;
                // The first three characters are taken as the drive root: an install path of
                // C:\Apps\x gives C:\, which is then joined to the folder name. A path shorter
                // than three characters throws here, and the outer catch abandons the write.
                String driveName = appInstallPath.Substring(0, 3);

                String configFilePath = driveName + PROC_XML_CONFIG_FOLDERNAME;

                // Stored statically so RemoveProcess can delete the folder later.
                PROC_XML_CONFIG_FOLDER_PATH = configFilePath;

                try
                {
                    // A failure to create the folder is ignored here; any file error it causes in
                    // the steps below is absorbed by the outer catch.
                    if (!Directory.Exists(configFilePath))
                    {
                        Directory.CreateDirectory(configFilePath);
                    }
                }catch(Exception)
                {

                }

                // Recorded statically for IfProcessIsAdmin and RemoveProcess, which read no other
                // location.
                PROC_XML_CONFIG_FILENAME = configFilePath + XML_CURRENT_PROC_XML_FILE;

                // A missing file is seeded first, so Load below finds a root element to append to.
                if (!File.Exists(PROC_XML_CONFIG_FILENAME))
                {                    
                    StringBuilder seed = new StringBuilder();
                        seed.AppendLine(XML_HEADER_VERSION);
                        seed.AppendLine(XML_CONFIG_SETTING_OPEN);
                        seed.AppendLine(XML_CONFIG_SETTING_CLOSE);

                    File.WriteAllText(PROC_XML_CONFIG_FILENAME, seed.ToString());
                }

                // Opened for both reading and writing, so the same handle can be rewritten after
                // the in-memory edit.
                fileStream = new FileStream(PROC_XML_CONFIG_FILENAME, FileMode.Open, FileAccess.ReadWrite);

                xDoc.Load(fileStream);
                processDataElement = xDoc.DocumentElement;

                #region CreateNewProcessNode

                // A new process element goes under the root on every call. Its five add children
                // follow in the order PROCID, PROCNAME, OWNER, SESSION, ISADMIN, and
                // IfProcessIsAdmin relies on PROCID coming before the others.
                xProcessNode = xDoc.CreateElement(XML_NODE_NAME_PROCESS);
                processDataElement.AppendChild(xProcessNode);

                #endregion

                #region CreateProcessId
                    //Create Node with PROC ID. 
                    XmlNode xProcIdAttr = xDoc.CreateElement(XML_ADD_NODE_NAME);

                    XmlAttribute xProcIdKeyAttr = xDoc.CreateAttribute(XML_KEY_ATTR_NAME);
                    XmlAttribute xProcIdValAttr = xDoc.CreateAttribute(XML_VALUE_ATTR_NAME);

                    //Create Process Id Key
                    procIdAttrKeyVal = XML_NODE_NAME_PROCID;
                    procIdAttrValValue = procId.ToString();

                    xProcIdKeyAttr.Value = procIdAttrKeyVal;
                    xProcIdValAttr.Value = procIdAttrValValue;

                    xProcIdAttr.Attributes.Append(xProcIdKeyAttr);
                    xProcIdAttr.Attributes.Append(xProcIdValAttr);

                    xProcessNode.AppendChild(xProcIdAttr);
                #endregion

                #region CreateProcName
                    //Create Node with PROC NAME. 
                    XmlNode xProcNameAttr = xDoc.CreateElement(XML_ADD_NODE_NAME);

                    XmlAttribute xProcNameKeyAttr = xDoc.CreateAttribute(XML_KEY_ATTR_NAME);
                    XmlAttribute xProcNameValAttr = xDoc.CreateAttribute(XML_VALUE_ATTR_NAME);

                    //Create Unique Process Name Key
                    procNameAttrKeyValue = XML_NODE_NAME_PROCNAME;
                    procNameAttrValValue = procName;

                    xProcNameKeyAttr.Value = procNameAttrKeyValue;
                    xProcNameValAttr.Value = procNameAttrValValue;

                    xProcNameAttr.Attributes.Append(xProcNameKeyAttr);
                    xProcNameAttr.Attributes.Append(xProcNameValAttr);

                    xProcessNode.AppendChild(xProcNameAttr);
                #endregion

                #region CreateProcOwner
                    //Create Node with PROC OWNER. 
                    XmlNode xProcOwnerAttr = xDoc.CreateElement(XML_ADD_NODE_NAME);

                    XmlAttribute xProcOwnerKeyAttr = xDoc.CreateAttribute(XML_KEY_ATTR_NAME);
                    XmlAttribute xProcOwnerValAttr = xDoc.CreateAttribute(XML_VALUE_ATTR_NAME);

                    //Create Process Owner Key
                    procOwnerAttrKeyValue = XML_NODE_NAME_OWNER;
                    procOwnerAttrValValue = procOwner;

                    xProcOwnerKeyAttr.Value = procOwnerAttrKeyValue;
                    xProcOwnerValAttr.Value = procOwnerAttrValValue;

                    xProcOwnerAttr.Attributes.Append(xProcOwnerKeyAttr);
                    xProcOwnerAttr.Attributes.Append(xProcOwnerValAttr);

                    xProcessNode.AppendChild(xProcOwnerAttr);
                #endregion

                #region CreateProcSession
                    //Create Node with PROC SESSION. 
                    XmlNode xProcSessionAttr = xDoc.CreateElement(XML_ADD_NODE_NAME);

                    XmlAttribute xProcSessionKeyAttr = xDoc.CreateAttribute(XML_KEY_ATTR_NAME);
                    XmlAttribute xProcSessionValAttr = xDoc.CreateAttribute(XML_VALUE_ATTR_NAME);

                    //Create Process Session Key
                    procSessionOwnerAttrKeyValue = XML_NODE_NAME_SESSION;
                    // Stored as decimal text, which IfProcessIsAdmin parses back with
                    // Convert.ToInt32.
                    procSessionAttrValValue = sessionID.ToString();

                    xProcSessionKeyAttr.Value = procSessionOwnerAttrKeyValue;
                    xProcSessionValAttr.Value = procSessionAttrValValue;

                    xProcSessionAttr.Attributes.Append(xProcSessionKeyAttr);
                    xProcSessionAttr.Attributes.Append(xProcSessionValAttr);

                    xProcessNode.AppendChild(xProcSessionAttr);
                #endregion

                #region CreateProcIsAdmin
                    //Create Node with PROC IS ADMIN. 
                    XmlNode xProcIsAdminAttr = xDoc.CreateElement(XML_ADD_NODE_NAME);

                    XmlAttribute xProcIsAdminKeyAttr = xDoc.CreateAttribute(XML_KEY_ATTR_NAME);
                    XmlAttribute xProcIsAdminValAttr = xDoc.CreateAttribute(XML_VALUE_ATTR_NAME);

                    //Create Process Is Admin Key
                    string procIsAdminAttrKeyValue = XML_NODE_NAME_ISADMIN;
                    // Boolean.ToString gives True or False, which matches the Boolean.TrueString
                    // comparison in IfProcessIsAdmin.
                    string procIsAdminAttrValValue = blnIsAdmin.ToString();

                    xProcIsAdminKeyAttr.Value = procIsAdminAttrKeyValue;
                    xProcIsAdminValAttr.Value = procIsAdminAttrValValue;

                    xProcIsAdminAttr.Attributes.Append(xProcIsAdminKeyAttr);
                    xProcIsAdminAttr.Attributes.Append(xProcIsAdminValAttr);

                    xProcessNode.AppendChild(xProcIsAdminAttr);
                #endregion                

                if (fileStream != null)
                {            
                    // Truncating and rewinding before Save replaces the file contents instead of
                    // writing after the bytes that Load has read.
                    fileStream.SetLength(0);
                    fileStream.Seek(0, SeekOrigin.Begin);
                    xDoc.Save(fileStream);

                    fileStream.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, from path slicing to XML parsing, ends the method without a return
                // value or rethrow; closing again in finally does nothing on a closed stream.
                if (fileStream != null)
                    fileStream.Close();
            }          
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
#endregion

        #region ReadOperations
        //Method to check whether the given process was recorded as admin and to read its session id
        internal static Boolean IfProcessIsAdmin(int processId, ref int sessionID)
        {
            FileStream fileStream = null;
            // Stays false unless a matching process has ISADMIN equal to True; it is also what
            // gets returned after any error.
            Boolean ifAdmin = false;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;

                XmlNode processRootNode = null;
                XmlNode configData = null;

                // The thrown IOException is caught below, so a missing registry file makes the
                // method return false.
                if (!File.Exists(PROC_XML_CONFIG_FILENAME))
                {
                    throw new IOException(PROC_XML_CONFIG_FILENAME + "file not found. Unable to Service request.");
                }

                fileStream = new FileStream(PROC_XML_CONFIG_FILENAME, FileMode.Open, FileAccess.ReadWrite);

                xDoc.Load(fileStream);
                configData = xDoc.DocumentElement;

                // Each root child is a process element, and its children are that process's add
                // entries.
                XmlNodeList xProcessNodes = configData.ChildNodes;
                if (xProcessNodes != null && xProcessNodes.Count > 0)
                {
                    //Traverse All Process nodes
                    foreach (XmlNode xProcessNode in xProcessNodes)
                    {                        
                        XmlNodeList processAttrbuts = xProcessNode.ChildNodes;

                        // Reset for each process, so a match in one process does not carry over
                        // into the next.
                        Boolean isProcMatched = false;
                        // Traverse through Attributes list
                        foreach (XmlNode xAttr in processAttrbuts)
                        {
                            // An entry without a key or value attribute throws here, which ends
                            // the whole lookup through the catch with false.
                            if (xAttr.Attributes[XML_KEY_ATTR_NAME].Value.Equals(XML_NODE_NAME_PROCID))
                            {
                                if (xAttr.Attributes[XML_VALUE_ATTR_NAME].Value.Equals(processId.ToString()))
                                {
                                    isProcMatched = true;
                                }
                                else
                                {
                                    // A non-matching PROCID skips only this entry; because PROCID
                                    // is written first, the later entries of that process are then
                                    // ignored, since isProcMatched stays false.
                                    continue;
                                }
                            }

                            if (isProcMatched)
                            {
                                if (xAttr.Attributes[XML_KEY_ATTR_NAME].Value.Equals(XML_NODE_NAME_SESSION))
                                {
                                    // sessionID is written only for a matching process; otherwise
                                    // the caller's value is left unchanged. SESSION is written
                                    // before ISADMIN, so it is read before the break below.
                                    sessionID = Convert.ToInt32(xAttr.Attributes[XML_VALUE_ATTR_NAME].Value);
                                }

                                if (xAttr.Attributes[XML_KEY_ATTR_NAME].Value.Equals(XML_NODE_NAME_ISADMIN))
                                {
                                    if (xAttr.Attributes[XML_VALUE_ATTR_NAME].Value.Equals(Boolean.TrueString))
                                    {
                                        ifAdmin = true;
                                        // This stops scanning the current process's entries; the
                                        // outer loop still visits the remaining processes.
                                        break;
                                    }
                                }
                            }                     
                        }
                    }
                }
                // The document is written back unchanged, using the same truncate, rewind and save
                // steps as the writers.
                if (fileStream != null)
                {
                    fileStream.SetLength(0);
                    fileStream.Seek(0, SeekOrigin.Begin);
                    xDoc.Save(fileStream);

                    fileStream.Close();
                }

            }
            catch (Exception)
            {
                if (fileStream != null)
                    fileStream.Close();
            }

            return ifAdmin;
        }
#endregion

        //Purpose : Method to Remove a Process Entry from the XML File
        internal static void RemoveProcess(int processId)
        {
            FileStream fileStream = null;

            try
            {              
                Boolean matchFound = false;

                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;

                XmlNode processRootNode = null;
                XmlNode configData = null;

                // As in IfProcessIsAdmin, a missing file throws here, and the outer catch ends the
                // method with no change.
                if (!File.Exists(PROC_XML_CONFIG_FILENAME))
                {
                    throw new IOException(PROC_XML_CONFIG_FILENAME + "file not found. Unable to Service request.");
                }

                fileStream = new FileStream(PROC_XML_CONFIG_FILENAME, FileMode.Open, FileAccess.ReadWrite);

                xDoc.Load(fileStream);
                configData = xDoc.DocumentElement;

                XmlNodeList xProcessNodes = configData.ChildNodes;
                
                if (xProcessNodes != null && xProcessNodes.Count > 0)
                {
                    foreach (XmlNode xProcessNode in xProcessNodes)
                    {
                        XmlNodeList processAttrbuts = xProcessNode.ChildNodes;

                        Boolean isProcMatched = false;
                        XmlNode xProcessEntry = null;
                        // Traverse through Attributes list
                        foreach (XmlNode xAttr in processAttrbuts)
                        {
                            // Entries other than PROCID are skipped; the first PROCID equal to
                            // processId marks this process for removal.
                            if (xAttr.Attributes[XML_KEY_ATTR_NAME].Value.Equals(XML_NODE_NAME_PROCID))
                            {
                                if (xAttr.Attributes[XML_VALUE_ATTR_NAME].Value.Equals(processId.ToString()))
                                {
                                    isProcMatched = true;
                                    xProcessEntry = xProcessNode;
                                    break;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }

                        //Removed Process
                        if (isProcMatched && xProcessEntry != null)
                        {
                            // Only the first matching process element is removed, and the outer
                            // loop stops right after.
                            configData.RemoveChild(xProcessEntry);
                            break;
                        }
                    }
                }

                if (fileStream != null)
                {                    
                    // The removal is saved first, then the handle is dropped, so the second phase
                    // reopens the file from disk.
                    fileStream.SetLength(0);
                    fileStream.Seek(0, SeekOrigin.Begin);
                    xDoc.Save(fileStream);

                    fileStream.Close();

                    fileStream = null;
                }

                try
                {
                    // In the second phase, the reloaded document decides whether any process
                    // entries remain.
                    if (fileStream == null)
                        fileStream = new FileStream(PROC_XML_CONFIG_FILENAME, FileMode.Open, FileAccess.ReadWrite);

                    xDoc.Load(fileStream);
                    configData = xDoc.DocumentElement;

                    Boolean doRemove = false;

                    // When the root has no children left, the emptied document is saved and the
                    // stream is closed and disposed, so no open handle remains when the file is
                    // deleted.
                    if (!configData.HasChildNodes && File.Exists(PROC_XML_CONFIG_FILENAME))
                    {
                        doRemove = true;

                        fileStream.SetLength(0);
                        fileStream.Seek(0, SeekOrigin.Begin);
                        xDoc.Save(fileStream);

                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                    }

                    if (doRemove)
                    {
                        if (File.Exists(PROC_XML_CONFIG_FILENAME))
                        {
                            File.Delete(PROC_XML_CONFIG_FILENAME);
                        }

                        // Directory.Delete without the recursive flag removes only an empty
                        // folder; if anything else is inside, it throws and the inner catch
                        // absorbs the error.
                        if (Directory.Exists(PROC_XML_CONFIG_FOLDER_PATH))
                        {
                            Directory.Delete(PROC_XML_CONFIG_FOLDER_PATH);
                        }
                    }

                }
                catch (Exception)
                {
                    // A failure in this cleanup phase does not undo the removal already saved
                    // above.
                    if (fileStream != null)
                        fileStream.Close();
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            catch (Exception)
            {
                // Failures before the first save, such as a missing file or malformed XML, leave
                // the file as it was.
                if (fileStream != null)
                    fileStream.Close();
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }
}
