using System;
using System.IO;
using System.Windows.Forms;
using daltavik.Utility;

namespace daltavik.client
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SetDefaults();
            Application.Run(FirstForm());
        }

        /// <summary>
        /// Sets the values the forms read before anything assigns them.
        /// </summary>
        public static void SetDefaults()
        {
            ParamLists.VersionType = "Std";
            ParamLists.Version = XmlHelper.Read(Application.StartupPath + "\\UpdateList.xml", "AutoUpdater/Application/Version", "");
            ParamLists.CreateTime = File.GetLastWriteTime(Application.ExecutablePath).ToString("yyyyMMdd");
            string documents = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ParamLists.RegistName);
            ParamLists.ConvertPath = documents + "\\";
            ParamLists.DownLoadFilePath = Path.Combine(documents, "Download") + "\\";
            // Grab downloads into it and opens it, and nothing else makes it or ConvertPath above it.
            Directory.CreateDirectory(ParamLists.DownLoadFilePath);
        }

        /// <summary>
        /// Checks the stored registration as Regist does: registered opens the main window,
        /// otherwise Regist (whose Free Trial opens it).
        /// </summary>
        public static Form FirstForm()
        {
            RegistryKeys registry = new RegistryKeys("CURRENT_USER");
            RegistInfo.RegistrationInfo registration = new RegistInfo.RegistrationInfo();
            registration.companyName = ParamLists.RegistCompanyMD5;
            registration.productName = ParamLists.RegistProductNameMD5;
            registration.userName = registry.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname) ?? string.Empty;
            registration.md5LicenseCode = registry.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License) ?? string.Empty;
            if (RegistInfo.NativeMethods.checkRegCode(ref registration) == (int)ParamLists.RegError.Success)
            {
                ParamLists.IsRegist = (int)ParamLists.RegError.Success;
                return new SWFConverter();
            }
            ParamLists.IsRegist = (int)ParamLists.RegError.notRegist;
            return new Regist();
        }
    }
}
