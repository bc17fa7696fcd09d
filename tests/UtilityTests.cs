/*
 * xUnit tests for the program's utility classes, run against real side effects: temporary XML
 * files, a local HTTP listener, the current user's registry and WinForms controls. XML tests each
 * get a fresh file from TempFile. The update tests point SysUp at a listener started by
 * ServeUpdateList on the Url taken from the shipped UpdateList.xml beside the executable. The skin
 * test first writes its skin, sheet and language files into the startup directory, then builds the
 * form and applies skin and language in that order. Several tests share process-wide state:
 * SysUp's static properties and files next to the executable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using daltavik.Controls;
using daltavik.Utility;
using PublicUntility;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// Each call writes to a new GUID-named .xml file in the temp directory, so no two tests
        /// ever read or change the same file.
        /// </summary>
        private static string TempFile(string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void XmlHelperReadsInsertsUpdatesAndDeletesInTheFile()
        {
            string path = TempFile("<Root><Set a='1'>text</Set></Root>");
            // An empty attribute name makes Read return the node's inner text, and a path that
            // matches nothing returns "" instead of throwing.
            Assert.Equal("1", XmlHelper.Read(path, "Root/Set", "a"));
            Assert.Equal("text", XmlHelper.Read(path, "Root/Set", ""));
            Assert.Equal("", XmlHelper.Read(path, "Root/None", "a"));
            // With an element name, Insert adds a child element carrying the attribute; with ""
            // (next line) it sets the attribute on the node the path already finds.
            XmlHelper.Insert(path, "Root", "Item", "v", "2");
            XmlHelper.Insert(path, "Root/Set", "", "b", "3");
            Assert.Equal("2", XmlHelper.Read(path, "Root/Item", "v"));
            Assert.Equal("3", XmlHelper.Read(path, "Root/Set", "b"));
            XmlHelper.Update(path, "Root/Set", "a", "9");
            // An empty attribute name makes Update replace the node's inner text, matching how
            // Read treats "".
            XmlHelper.Update(path, "Root/Item", "", "inner");
            Assert.Equal("9", XmlHelper.Read(path, "Root/Set", "a"));
            Assert.Equal("inner", XmlHelper.Read(path, "Root/Item", ""));
            XmlHelper.Delete(path, "Root/Set", "b");
            // Deleting with "" removes the whole node, so both later reads fall back to "".
            XmlHelper.Delete(path, "Root/Item", "");
            Assert.Equal("", XmlHelper.Read(path, "Root/Set", "b"));
            Assert.Equal("", XmlHelper.Read(path, "Root/Item", ""));
            // The test expects that deleting the root with "" leaves the document intact, which is
            // why Set's attribute is still readable afterwards.
            XmlHelper.Delete(path, "Root", "");
            Assert.Equal("9", XmlHelper.Read(path, "Root/Set", "a"));
        }

        [Fact]
        public void XmlFilesFindsNodesAndThrowsForAMissingOne()
        {
            XmlFiles xml = new XmlFiles(TempFile("<A><B><C>1</C><C>2</C></B></A>"));
            Assert.Equal("1", xml.GetNodeValue("A/B/C"));
            // The list holds B's children, so two C elements are counted.
            Assert.Equal(2, xml.GetNodeList("A/B").Count);
            Assert.Null(xml.FindNode("A/X"));
            // FindNode gives null for a missing path, but GetNodeValue dereferences that result,
            // so a bad path surfaces as NullReferenceException.
            Assert.Throws<NullReferenceException>(() => xml.GetNodeValue("A/X"));
            // Malformed XML already fails in the constructor, because the file is loaded there.
            Assert.ThrowsAny<Exception>(() => new XmlFiles(TempFile("<A>")));
        }

        [Fact]
        public void CheckForUpdateListsNewAndNewerServerFiles()
        {
            string local = TempFile("<AutoUpdater><Files><F Name='a.dll' Ver='1.0'/><F Name='b.dll' Ver='2.0'/><F Name='d.dll' Ver='1.9'/></Files></AutoUpdater>");
            string server = TempFile("<AutoUpdater><Files><F Name='a.dll' Ver='1.1'/><F Name='b.dll' Ver='2.0'/><F Name='c.dll' Ver='1.0'/><F Name='d.dll' Ver='1.10'/></Files></AutoUpdater>");
            List<string> files;
            // Worked case: a.dll goes from 1.0 to 1.1 (newer), b.dll is unchanged, c.dll is
            // missing locally, and d.dll goes from 1.9 to 1.10. That last one is newer only when
            // version parts are compared as numbers (10 > 9), giving 3 files.
            Assert.Equal(3, SysUp.CheckForUpdate(server, local, out files));
            Assert.Equal(new[] { "a.dll", "c.dll", "d.dll" }, files);
            // An unreadable server list yields -1 and still assigns an empty list to the out
            // parameter.
            Assert.Equal(-1, SysUp.CheckForUpdate(server + ".none", local, out files));
            Assert.Empty(files);
        }

        /// <summary>Serves the given update list at the shipped UpdateList.xml's Url.</summary>
        internal static HttpListener ServeUpdateList(string version)
        {
            // Using the shipped file's own Url means the code under test, which reads the same
            // file, connects to this listener.
            string url = new XmlFiles(Path.Combine(Application.StartupPath, "UpdateList.xml")).GetNodeValue("//Url");
            HttpListener listener = new HttpListener();
            // HttpListener requires each prefix to end with a slash.
            listener.Prefixes.Add(url + "/");
            listener.Start();
            // The delegate starts as null so the lambda can refer to itself and re-arm the accept
            // loop.
            AsyncCallback serve = null;
            serve = ar =>
            {
                HttpListenerContext ctx;
                // Disposing the listener at the end of a using block completes the pending accept,
                // and EndGetContext then throws; returning there ends the loop.
                try { ctx = listener.EndGetContext(ar); } catch (Exception) { return; }
                // Re-arming before answering lets back-to-back checks each find a waiting accept.
                listener.BeginGetContext(serve, null);
                // Only the Version text varies; Files/Name is what SysUp.UpdateFile is expected to
                // pick up.
                byte[] body = Encoding.UTF8.GetBytes("<AutoUpdater><Application applicationId='SWFVideoConverter'><Version>" + version
                    + "</Version></Application><Files><Name>setup.exe</Name><MD5>00</MD5></Files></AutoUpdater>");
                // Closing the connection after each reply keeps a later request from reusing a
                // stale connection.
                ctx.Response.KeepAlive = false;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            };
            listener.BeginGetContext(serve, null);
            return listener;
        }

        [Fact]
        public void NeedUpdateComparesTheServersVersionWithTheShippedOne()
        {
            SysUp.AutoVersion = "9.9.9";
            // No listener is running yet, so the server cannot be reached and no update is
            // reported.
            Assert.False(SysUp.NeedUpdate());
            using (ServeUpdateList("9.9.9"))
            {
                Assert.True(SysUp.NeedUpdate());
                // A successful check also records the file name from the server's Files element.
                Assert.Equal("setup.exe", SysUp.UpdateFile);
            }
            using (ServeUpdateList("0.0.1"))
            {
                // A server version below the shipped one means no update.
                Assert.False(SysUp.NeedUpdate());
                // A third check in a row still reaches the server: no connection is held open.
                Assert.True(SysUp.IsPingUpdateUrl);
                SysUp.NeedUpdate();
                Assert.True(SysUp.IsPingUpdateUrl);
            }
            // Versions are numbers: 1.10 is newer than 1.9.
            string shipped = Path.Combine(Application.StartupPath, "UpdateList.xml");
            // The original text is kept so the finally block can restore the file for other tests.
            string text = File.ReadAllText(shipped);
            try
            {
                // This swap only takes effect if the shipped file contains exactly this Version
                // element.
                File.WriteAllText(shipped, text.Replace("<Version>1.0.0</Version>", "<Version>1.9.0</Version>"));
                using (ServeUpdateList("1.10.0"))
                    Assert.True(SysUp.NeedUpdate());
            }
            finally
            {
                // Restoring in finally keeps the shipped version at 1.0.0 even if the assertion
                // fails.
                File.WriteAllText(shipped, text);
            }
        }

        [Fact]
        public void ReturnFullTimesAndGetMD5()
        {
            // 3725 s is 3600 + 120 + 5, so 1 h, 2 min and 5 s, each shown with two digits.
            Assert.Equal("01:02:05", ParamLists.returnFullTimes(3725));
            Assert.Equal("00:00:59", ParamLists.returnFullTimes(59));
            Assert.Equal("00:10:00", ParamLists.returnFullTimes(600));
            // 360000 s is 100 hours; the hours field widens rather than wrapping or capping.
            Assert.Equal("100:00:00", ParamLists.returnFullTimes(360000));
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            // The hash is returned as uppercase hex bytes joined by dashes.
            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", ParamLists.GetMD5(path));
            // A missing file gives "" rather than an exception.
            Assert.Equal("", ParamLists.GetMD5(path + ".none"));
        }

        [Fact]
        public void StructsRoundTripThroughBytesAndNativeArrays()
        {
            WindowsSendMessage.TAGWINDOWSMESSAGE message = new WindowsSendMessage.TAGWINDOWSMESSAGE { FormName = "Option", ControlType = "Label", ControlName = "lab_title" };
            byte[] bytes = UtilityHelper.StructToBytes(message);
            WindowsSendMessage.TAGWINDOWSMESSAGE back = (WindowsSendMessage.TAGWINDOWSMESSAGE)UtilityHelper.BytesToStruct(bytes, typeof(WindowsSendMessage.TAGWINDOWSMESSAGE));
            Assert.Equal("lab_title", back.ControlName);
            Assert.Equal("Option", back.FormName);
            // A 4-byte buffer is shorter than the struct, so conversion yields null.
            Assert.Null(UtilityHelper.BytesToStruct(new byte[4], typeof(WindowsSendMessage.TAGWINDOWSMESSAGE)));

            int size = Marshal.SizeOf(typeof(XSwfPlayerDef.swfinfo));
            // Two structs are laid out back to back at a stride of the marshaled size, as a native
            // array would be.
            IntPtr p = Marshal.AllocHGlobal(size * 2);
            Marshal.StructureToPtr(new XSwfPlayerDef.swfinfo { Version = 9 }, p, false);
            Marshal.StructureToPtr(new XSwfPlayerDef.swfinfo { Version = 10 }, p + size, false);
            // The helper reads count elements starting at the pointer, stepping by the struct
            // size.
            List<XSwfPlayerDef.swfinfo> infos = UtilityHelper.MarshalPtrToStructArray<XSwfPlayerDef.swfinfo>(p, 2);
            Marshal.FreeHGlobal(p);
            Assert.Equal(new uint[] { 9, 10 }, infos.ConvertAll(i => i.Version));
        }

        /// <summary>A form skinned from skins\default\SkinTestForm.xml and .png beside the exe.</summary>
        private class SkinTestForm : Form
        {
            /// <summary>
            /// Btn and Pan get a picture from the skin, Lab gets position and colour, and Hidden
            /// gets an entry with only Left set. Deep has no entry at all.
            /// </summary>
            public ImageButton Btn = new ImageButton { Name = "Btn" };
            public Label Lab = new Label { Name = "Lab", Text = "designer" };
            public Label Hidden = new Label { Name = "Hidden" };
            public Panel Pan = new Panel { Name = "Pan" };
            public Label Inner = new Label { Name = "Inner" };
            public Panel Deep = new Panel { Name = "Deep" };
            public Label Deepest = new Label { Name = "Deepest", Text = "deep" };

            public SkinTestForm()
            {
                Name = "SkinTestForm";
                Controls.AddRange(new Control[] { Btn, Lab, Hidden, Pan });
                Pan.Controls.AddRange(new Control[] { Inner, Deep });
                Deep.Controls.Add(Deepest);
            }
        }

        private static void WriteTestSkin()
        {
            string dir = Path.Combine(Application.StartupPath, "skins", "default");
            // The sheet is four 40-pixel bands (red, green, blue, gray). The button's 160-wide
            // slice is split into its four state images, and Pan's slice at x=40 is the green
            // band.
            Bitmap sheet = new Bitmap(160, 10);
            using (Graphics g = Graphics.FromImage(sheet))
            {
                Color[] states = { Color.Red, Color.Green, Color.Blue, Color.Gray };
                for (int i = 0; i < 4; i++)
                    g.FillRectangle(new SolidBrush(states[i]), i * 40, 0, 40, 10);
            }
            sheet.Save(Path.Combine(dir, "SkinTestSheet.png"));
            // A solid purple background of the form's size, used later to check what was painted.
            Solid(Color.Purple, 300, 200).Save(Path.Combine(dir, "SkinTestForm.png"));
            File.WriteAllText(Path.Combine(dir, "SkinTestForm.xml"),
                "<Skin><Item FrmWidth='300' FrmHeight='200' RangFrm='False'>"
                + "<PicPath><P Id='1' path='SkinTestSheet.png' Type='png'/><P Id='2' path='SkinTestSheet.png' Type='png'/><P Id='3' path='SkinTestSheet.png' Type='png'/></PicPath>"
                + "<FileS><C Name='Btn'><E Name='Enabled'>True</E><E Name='Visible'>True</E><E Name='Left'>10</E><E Name='Top'>20</E><E Name='Width'>40</E><E Name='Height'>10</E>"
                + "<E Name='PicName'>1</E><E Name='PicPosLeft'>0</E><E Name='PicPosTop'>0</E><E Name='PicPosWidth'>160</E><E Name='PicPosHeight'>10</E></C>"
                + "<C Name='Lab'><E Name='Enabled'>True</E><E Name='Visible'>True</E><E Name='Left'>5</E><E Name='Top'>60</E><E Name='Width'>100</E><E Name='Height'>20</E><E Name='FontColor'>#FF0000</E></C>"
                + "<C Name='Hidden'><E Name='Left'>1</E></C>"
                + "<C Name='Pan'><E Name='Enabled'>True</E><E Name='Visible'>True</E><E Name='Left'>150</E><E Name='Top'>60</E><E Name='Width'>120</E><E Name='Height'>100</E>"
                + "<E Name='PicName'>2</E><E Name='PicPosLeft'>40</E><E Name='PicPosTop'>0</E><E Name='PicPosWidth'>40</E><E Name='PicPosHeight'>10</E></C></FileS></Item></Skin>");
            // Keys follow Form.Control.Caption. The line with no '=' must be skipped without
            // error, and the Deepest entry checks that a control nested two panels deep keeps its
            // text.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Lang", "xx_test.lan"),
                "SkinTestForm.Lab.Caption=Translated\nSkinTestForm.Inner.Caption=Inner text\nSkinTestForm.Deepest.Caption=never\nno separator line\n");
        }

        [Fact]
        public void AFormTakesItsSizeOutlineControlsAndCaptionsFromItsSkinAndLanguage()
        {
            WriteTestSkin();
            SkinTestForm form = new SkinTestForm();
            LanguageHelper langHelper = new LanguageHelper();
            langHelper.SetRangFrm(form);
            // No language is set, as for the Converter's re-skinned buttons: sheet 2 is its own file.
            new ElementObject().ActiveFrm = form;
            // Applying the language after the skin means captions come from the .lan file, not the
            // designer text.
            langHelper.ChangeLang(form, "xx_test");

            Assert.Equal(new Size(300, 200), form.Size);
            Assert.NotNull(form.Region);
            // The region is expected to exclude the top-left corner pixel while keeping the centre
            // and the bottom-left edge.
            Assert.False(form.Region.IsVisible(0, 0));
            Assert.True(form.Region.IsVisible(150, 100));
            Assert.True(form.Region.IsVisible(1, 199));
            Assert.Equal(new Rectangle(10, 20, 40, 10), form.Btn.Bounds);
            // The pixel at (5,5) falls inside each state frame's band, so each colour identifies
            // which slice of the sheet was used.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)form.Btn.NormalImage).GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Green.ToArgb(), ((Bitmap)form.Btn.HoverImage).GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)form.Btn.DownImage).GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), ((Bitmap)form.Btn.DisabledImage).GetPixel(5, 5).ToArgb());
            Assert.Equal(new Rectangle(5, 60, 100, 20), form.Lab.Bounds);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), form.Lab.ForeColor.ToArgb());
            // An entry without Enabled leaves the control disabled, and after Show it stays
            // hidden.
            Assert.False(form.Hidden.Enabled);
            Assert.Equal(Color.Green.ToArgb(), ((Bitmap)form.Pan.BackgroundImage).GetPixel(5, 5).ToArgb());
            form.Show();
            Assert.True(form.Lab.Visible);
            Assert.False(form.Hidden.Visible);
            form.Close();
            Assert.Equal("Translated", form.Lab.Text);
            Assert.Equal("Inner text", form.Inner.Text);
            // Only controls one panel deep are translated; Deepest keeps its designer text.
            Assert.Equal("deep", form.Deepest.Text);

            // The same helper on a form with no skin leaves the skinned form's paint as it was.
            langHelper.SetRangFrm(new Form { Name = "NoSkinForm" });
            // Point (150,30) lies above Pan, which starts at y=60, so it shows the form's own
            // background.
            Assert.Equal(Color.Purple.ToArgb(), Paint(form).GetPixel(150, 30).ToArgb());
        }

        [Fact]
        public void ShippedLanguageFileGivesTheRegisterWindowItsCaptions()
        {
            Form form = new Form { Name = "Regist" };
            Button register = new Button { Name = "Register_Btn", Text = "Register_Btn" };
            Button other = new Button { Name = "NotInTheFile", Text = "kept" };
            form.Controls.AddRange(new Control[] { register, other });
            // An empty language name falls back to the shipped language file, and
            // Regist.Register_Btn gets its caption from it.
            new LanguageHelper().ChangeLang(form, "");
            Assert.Equal("Register", register.Text);
            // Controls with no entry in the file keep their current text.
            Assert.Equal("kept", other.Text);
        }

        [Fact]
        public void GetControlInfoNamesOnlyTheListedControlTypes()
        {
            string name;
            // The type string picks which cast is made, so only the listed types report their
            // Name.
            LanguageHelper.getControlInfo("ButtonControl", new ButtonControl { Name = "Exit_Btn" }, out name);
            Assert.Equal("Exit_Btn", name);
            LanguageHelper.getControlInfo("Label", new Label { Name = "lab" }, out name);
            Assert.Equal("lab", name);
            LanguageHelper.getControlInfo("ImageButton", new ImageButton { Name = "x" }, out name);
            // ImageButton is not a listed type, so the name comes back empty.
            Assert.Equal("", name);
            // A type string that does not match the control makes the cast fail with
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => LanguageHelper.getControlInfo("Label", new Button(), out name));
        }

        [Fact]
        public void RegistryKeysStoresAndReadsAValue()
        {
            // A GUID key under the current user keeps separate runs from seeing each other's
            // values.
            string key = @"Software\SwfConverterTests\" + Guid.NewGuid().ToString("N");
            RegistryKeys registry = new RegistryKeys("CURRENT_USER");
            // Reading from a key that does not exist yet returns null instead of throwing.
            Assert.Null(registry.GetRegVal(key, "regname"));
            registry.CreateRegKey(key);
            registry.SetRegVal(key, "regname", "user@example.org");
            // A second instance reads the value back, showing it was written to the registry and
            // not held in the object.
            Assert.Equal("user@example.org", new RegistryKeys("CURRENT_USER").GetRegVal(key, "regname"));
            Assert.Null(registry.GetRegVal(key, "License"));
        }
    }
}
