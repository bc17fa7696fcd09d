/*
 * Checks a server for newer files of the application, driven by an UpdateList.xml in the startup
 * folder that holds the server Url, the entry point and the applicationId. CheckForUpdate reads
 * that file, downloads the server's list into a folder under Temp, and compares each server file's
 * Ver with the local one to fill htUpdateList and isUpdate. NeedUpdate instead calls
 * LoadUpdateXML, which reads the server list into memory and compares the Application/Version
 * values. All results live in static fields shared by both paths, so UpdateXMLUrl must be set by
 * one of them before DownAutoUpdateFile runs. The instance members only handle disposal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using ProFile.Controls;
using System.Management;

namespace PublicUntility
{
    public class SysUp : IDisposable
    {
        private static string _updaterUrl;
        private bool disposed;
        private IntPtr handle;
        /// <summary>
        /// The public and private statics are filled by CheckForUpdate or LoadUpdateXML, so a
        /// caller sees whatever the most recent run of either one wrote.
        /// </summary>
        public static string mainAppExe;
        public static string tempUpdatePath;
        public static bool IsPingUpdateUrl;
        public static bool IsInit;
        public static bool IsNew;
        private static string updateFile;
        private static string mainName;
        private static string updateVersion;
        private static string autoVersion;
        public static bool isUpdate;
        /// <summary>
        /// Replaced on every CheckForUpdate that gets past the download, with the names of server
        /// files that are missing locally or have a newer Ver.
        /// </summary>
        public static List<string> htUpdateList = new List<string>();
        public static string UpdateXMLUrl;
        /// <summary>
        /// Starts true; SaveXmlSelectUpdate writes its current value into the local list.
        /// </summary>
        public static bool IsSelectUpdate = true;

        [DllImport("Kernel32")]
        private static extern bool CloseHandle(IntPtr handle);

        public static string UpdateFile
        {
            get { return updateFile; }
            set { updateFile = value; }
        }

        public static string MainName
        {
            get { return mainName; }
            set { mainName = value; }
        }

        public static string UpdateVersion
        {
            get { return updateVersion; }
            set { updateVersion = value; }
        }

        public static string AutoVersion
        {
            get { return autoVersion; }
            set { autoVersion = value; }
        }

        public static string UpdaterUrl
        {
            get { return _updaterUrl; }
            set { _updaterUrl = value; }
        }

        /// <summary>
        /// Released only on an explicit Dispose, not from the finalizer.
        /// </summary>
        Component component = new System.ComponentModel.Component();




        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // 释放了资源，不需要调用 Finalize 了。
        }


        /// <summary>
        /// The managed component is touched only when disposing is true, because during
        /// finalization it may already be collected; the handle is closed on both paths and then
        /// zeroed, and the disposed flag turns any later call into a no-op.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose(); // 托管内存。
                }
                CloseHandle(handle);
                handle = IntPtr.Zero;
            }
            disposed = true;
        }

        ~SysUp()
        {
            Dispose(false);
        }

        #region 检查更新控件

        /// <summary>
        /// 将用户选择的是否更新，保存至XML文件，下次启动时读取此配置文件决定是否检测更新
        /// </summary>
        public static void SaveXmlSelectUpdate()
        {
            // A missing or malformed local list makes XElement.Load throw to the caller, as
            // nothing here catches it.
            string XMLuri = Application.StartupPath + "\\UpdateList.xml";
            XElement ele = XElement.Load(XMLuri);

            // Every Updater/IsSelectUpdate element under the root gets the value; if there are
            // none, nothing changes but the file is still saved back.
            var vlist = from eleC in ele.Elements("Updater").Elements("IsSelectUpdate") select eleC;
            foreach (var item in vlist)
            {
                item.SetValue(IsSelectUpdate);
            }
            ele.Save(XMLuri);
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        public static void CheckForUpdate()
        {
            string XMLuri = Application.StartupPath + "\\UpdateList.xml";
            string downloadedListFile = string.Empty;

            try
            {
                // If the local list cannot be loaded, the user sees a message and all shared
                // fields keep their old values.
                updaterXmlFiles = new XmlFiles(XMLuri);
            }
            catch
            {
                MessageBox.Show("Configuration Error.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            UpdaterUrl = updaterXmlFiles.GetNodeValue("//Url");
            // The server list is expected at the configured Url with "/UpdateList.xml" appended,
            // so a Url that already ends in a slash yields a double slash.
            UpdateXMLUrl = updaterXmlFiles.GetNodeValue("//Url") + "/UpdateList.xml";
            mainAppExe = updaterXmlFiles.GetNodeValue("//EntryPoint");
            try
            {
                // A missing Application node or applicationId attribute throws here and is
                // reported with the same timeout message as a folder or delete failure, since the
                // download itself swallows its own errors.
                mainName = updaterXmlFiles.FindNode("//Application").Attributes["applicationId"].Value;
                // The folder name is built from mainName under the Temp variable and ends in a
                // separator, so file names are appended directly.
                tempUpdatePath = Environment.GetEnvironmentVariable("Temp") + "\\_" + mainName + "_y_x_m_\\";
                DownAutoUpdateFile(tempUpdatePath);
            }
            catch
            {
                MessageBox.Show("Connection Timeout!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            downloadedListFile = tempUpdatePath + "UpdateList.xml";
            // A failed or empty download leaves no file, so isUpdate keeps its previous value. The
            // download first removes a list left over from an earlier run.
            if (!File.Exists(downloadedListFile))
            {
                return;
            }
            // Returns -1 when either list is missing, which also sets isUpdate to false.
            int updateCount = CheckForUpdate(downloadedListFile, XMLuri, out htUpdateList);
            if (updateCount > 0)
            {
                isUpdate = true;
            }
            else
            {
                isUpdate = false;
            }
        }
        /// <summary>
        /// Returns how many server entries are absent from the local list or carry a newer Ver, and
        /// names them in listFile; listFile is always a fresh list, empty when either file is
        /// missing and -1 is returned.
        /// </summary>
        public static int CheckForUpdate(string serverXmlFile, string localXmlFile, out List<string> listFile)
        {
            listFile = new List<string>();
            if (!File.Exists(localXmlFile) || !File.Exists(serverXmlFile))
            {
                return -1;
            }
            XmlFiles xmlServer = new XmlFiles(serverXmlFile);
            XmlFiles xmlLocal = new XmlFiles(localXmlFile);

            // Each node in both lists must carry Name and Ver attributes; a missing one throws a
            // NullReferenceException that this method does not catch.
            XmlNodeList listServer = xmlServer.GetNodeList("AutoUpdater/Files");
            XmlNodeList listLocal = xmlLocal.GetNodeList("AutoUpdater/Files");

            int updateCount = 0;

            // Holds names and versions alternately, so a name found at index i has its version at
            // i + 1; with local a.dll 1.0 and b.dll 2.9 the list is [a.dll, 1.0, b.dll, 2.9]. For
            // duplicate local names the first one wins.
            ArrayList arrLocal = new ArrayList();
            for (int i = 0; i < listLocal.Count; i++)
            {
                string name = listLocal.Item(i).Attributes["Name"].Value.Trim();
                string ver = listLocal.Item(i).Attributes["Ver"].Value.Trim();
                arrLocal.Add(name);
                arrLocal.Add(ver);
            }

            for (int i = 0; i < listServer.Count; i++)
            {
                string name = listServer.Item(i).Attributes["Name"].Value.Trim();
                string ver = listServer.Item(i).Attributes["Ver"].Value.Trim();

                // Example: server b.dll with Ver 2.10 finds index 2, reads "2.9" at index 3,
                // compares newer and is added; server c.dll finds -1 and is added as new.
                int index = arrLocal.IndexOf(name);
                if (index == -1)
                {
                    listFile.Add(name);
                    updateCount++;
                    continue;
                }
                // Versions are compared as numbers, part by part: "1.10" is newer than "1.9".
                if (index > -1 && CompareVersion(ver, arrLocal[index + 1].ToString()) > 0)
                {
                    listFile.Add(name);
                    updateCount++;
                }
            }
            return updateCount;
        }
        /// <summary>
        /// Compares two versions such as 1.9 and 1.10 part by part as numbers. Text that is not
        /// such a version is compared as a string.
        /// </summary>
        private static int CompareVersion(string version, string other)
        {
            // Version.TryParse needs two to four numeric parts, so "1.9" against "1.10" gives a
            // negative result (9 < 10). A bare "7" or any text falls back to culture-sensitive
            // string order, where "9" sorts after "10".
            Version a, b;
            if (Version.TryParse(version, out a) && Version.TryParse(other, out b))
            {
                return a.CompareTo(b);
            }
            return version.CompareTo(other);
        }
        /// <summary>
        /// 按远程Url获取版本文件，下载到指定目录downpath
        /// </summary>
        /// <param name="downpath"></param>
        public static void DownAutoUpdateFile(string downpath)
        {
            // Creating the folder first also ensures the following File.Delete, which does nothing
            // for a missing file, does not fail on a missing directory.
            if (!Directory.Exists(downpath))
            {
                Directory.CreateDirectory(downpath);
            }
            string updateListFile = downpath + "/UpdateList.xml";
            File.Delete(updateListFile);
            WebRequest wReq;
            WebResponse wResp;

            try
            {
                // UpdateXMLUrl must already be set. The server is contacted twice: once to read
                // the reported length, then again by WebClient to fetch the body.
                wReq = WebRequest.Create(UpdateXMLUrl);
                // Closing the response frees its connection; open ones block later checks.
                using (wResp = wReq.GetResponse())
                {
                    // The file is fetched unless the server reports it empty. A response with
                    // unknown length (-1), such as a chunked one, is fetched too. All errors are
                    // swallowed, so callers detect failure only by the missing file.
                    if (wResp.ContentLength != 0)
                    {
                        try
                        {
                            using (WebClient wcDownload = new WebClient())
                            {
                                // DownloadFile overwrites the target. If it fails, the method
                                // returns without a file, and CheckForUpdate stops at its
                                // existence test.
                                wcDownload.DownloadFile(UpdateXMLUrl, updateListFile);
                            }
                        }
                        catch
                        {
                            return;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 加载升级的XML文件到内存
        /// </summary>
        public static void LoadUpdateXML()
        {
            // Each query loop keeps the last matching element, and when an element is absent, the
            // property keeps its previous value; the local file itself must exist, or Load throws.
            string XMLuri = Application.StartupPath + "\\UpdateList.xml";
            XElement ele = XElement.Load(XMLuri);
            var vListA = from eleC in ele.Elements("Updater").Elements("Url") select eleC;
            foreach (var item in vListA)
            {
                UpdaterUrl = item.Value;
            }
            // If the local file has no Url and UpdaterUrl is still null, this yields just
            // "/UpdateList.xml", and the download below fails into the catch.
            UpdateXMLUrl = UpdaterUrl + "/UpdateList.xml";

            //主要AutoUpdater的元素
            var vListV = from ele1 in ele.Elements("Application").Elements("Version") select ele1.Value;
            foreach (var item2 in vListV)
            {
                UpdateVersion = item2;
            }

            //AutoUpdater的元素
            var vListE = from ele1 in ele.Elements("Application").Elements("EntryPoint") select ele1;
            foreach (var item3 in vListE)
            {
                mainAppExe = item3.Value;
            }

            //AutoUpdater的元素
            var vList = from ele1 in ele.Elements("Application") select ele1.Attribute("applicationId").Value;
            foreach (var item1 in vList)
            {
                mainName = item1;
            }
            // This folder differs from the one used by CheckForUpdate: it sits under the common
            // application data folder, named only by mainName, with no trailing separator.
            tempUpdatePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + mainName;
            if (!Directory.Exists(tempUpdatePath))
            {
                Directory.CreateDirectory(tempUpdatePath);
            }
            #region 下载远程Xml文件

            try
            {
                // Closing the response frees its connection; open ones block later checks. The
                // client and the stream are closed however the reading ends.
                using (WebClient downClient = new WebClient())
                using (Stream stream = downClient.OpenRead(UpdateXMLUrl))
                {
                    // A null stream counts as an unreachable server.
                    if (stream == null)
                    {
                        IsPingUpdateUrl = false;
                        return;
                    }
                    #region 远程XML
                    // If the stream cannot be read, IsPingUpdateUrl keeps whatever value it had
                    // before.
                    if (stream.CanRead)
                    {
                        // Set before parsing, and a malformed server list still falls into the
                        // catch below, which resets it to false.
                        IsPingUpdateUrl = true;
                        StreamReader srd = new StreamReader(stream);

                        // DTDs are prohibited and no resolver is used, so a server list containing
                        // a DTD throws and is treated as unreachable.
                        ele = XElement.Load(XmlReader.Create(srd, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                        srd.Close();
                        //AutoUpdater的元素
                        var versionList = from ele1 in ele.Elements("Application").Elements("Version") select ele1;
                        foreach (var item2 in versionList)
                        {
                            AutoVersion = item2.Value;
                        }
                        //AutoUpdater的元素
                        var vList1 = from ele1 in ele.Elements("Files").Elements("Name") select ele1;
                        // UpdateFile and UpdateMD5 hold only the last Files/Name and Files/MD5
                        // values and keep earlier ones when absent.
                        foreach (var item1 in vList1)
                        {
                            UpdateFile = item1.Value;
                        }
                        //Files的元素
                        var vList2 = from ele1 in ele.Elements("Files").Elements("MD5") select ele1;
                        foreach (var item2 in vList2)
                        {
                            UpdateMD5 = item2.Value;
                        }
                    }
                    #endregion
                }
            }
            catch
            {
                IsPingUpdateUrl = false;
            }
            #endregion
        }

        /// <summary>
        /// 检测升级
        /// </summary>
        /// <returns></returns>
        public static bool NeedUpdate()
        {

            // Returns true only when the server was reached and its Application/Version is newer
            // than the local one, compared as numbers. An empty or unreachable server version
            // gives false. A missing local Version makes UpdateVersion null and throws.
            LoadUpdateXML();
            bool needUpdate = false;
            if (!IsPingUpdateUrl)
            {
                needUpdate = false;
            }
            if (!string.IsNullOrEmpty(AutoVersion))
            {
                // Example: server "2.0.10" against local "2.0.9" compares greater, so the result
                // is true. AutoVersion can be left over from an earlier call when the new server
                // list lacks Version, but IsPingUpdateUrl still has to be true.
                if (CompareVersion(AutoVersion.Trim(), UpdateVersion.Trim()) > 0 && IsPingUpdateUrl)
                {
                    needUpdate = true;
                }
            }
            else
            {
                needUpdate = false;
            }
            return needUpdate;
        }

        #endregion

        public static string UpdateMD5 { get; set; }

        /// <summary>
        /// Set only by CheckForUpdate and read right after it in the same call.
        /// </summary>
        private static XmlFiles updaterXmlFiles = null;
    }
}
