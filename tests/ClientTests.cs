/*
 * Drives the client's forms through their own event handlers, called by name, and checks what they
 * show, store and launch. Each test instance gets its own temporary folder, points the program's
 * output and download paths into it and resets registration and profile to known values. Dispose
 * closes every open form and releases the player library, so the next test starts with none.
 * Movies are built in memory by Swf as minimal SWF files, plain or zlib-packed, written by SwfFile
 * and mostly opened through CreateNewFlash on a window made by MainWindow. Launched programs are
 * read back from the log named by SWF_STUB_LOG, and dialogs the handlers open are worked inside
 * WithDialogs callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using daltavik.client;
using daltavik.Controls;
using daltavik.Utility;
using ProFile.Controls;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    /// <summary>The forms' jobs, through the program's own handlers and the stand-ins of stubs/.</summary>
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per instance keeps test instances from sharing files; xUnit builds a
        /// new instance for each test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N"));
        private readonly string stubLog;

        public ClientTests()
        {
            Directory.CreateDirectory(dir);
            // The programs the forms start append their command lines to this file, one per line,
            // which is how the tests see which program and argument were launched.
            stubLog = Path.Combine(dir, "stubs.log");
            Environment.SetEnvironmentVariable("SWF_STUB_LOG", stubLog);
            // SetDefaults runs first because it fills Version, CreateTime and the paths the forms
            // read; the assignments after it move output under dir, with "\\out\\" as the
            // conversion root that the converter tests expect to hold Video and image\\Gif.
            Program.SetDefaults();
            ParamLists.ConvertPath = dir + "\\out\\";
            ParamLists.DownLoadFilePath = dir + "\\";
            // Static values outlive a test, so each one starts unregistered, with profile 120 and
            // the next-time message on, whatever an earlier test left.
            ParamLists.IsRegist = (int)ParamLists.RegError.notRegist;
            ParamLists.ProfileID = 120;
            ParamLists.IsShowMessageNext = true;
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms and the live collection can't be changed while it is
            // enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // The native player is released only after the forms that used it are disposed.
            XSwfPlayerforWin.NativeMethods.flashplayer_release();
        }

        /// <summary>A SWF of the given size and length at 24 fps, with a blue background.</summary>
        internal static byte[] Swf(int width, int height, int frames, bool compressed, byte rateFraction = 0)
        {
            // put appends the n lowest bits of value, most significant first, as SWF's bit-packed
            // RECT field needs.
            List<bool> bits = new List<bool>();
            Action<int, int> put = (value, n) => { for (int i = n - 1; i >= 0; i--) bits.Add(((value >> i) & 1) == 1); };
            // Nbits is 16, so Xmin, Xmax, Ymin and Ymax each take 16 bits; sizes are in twips, 20
            // per pixel, so 320 pixels become 6400, and signed 16 bits reach 32767, about 1638
            // pixels.
            put(16, 5);
            foreach (int v in new[] { 0, width * 20, 0, height * 20 })
                put(v, 16);
            List<byte> body = new List<byte>();
            // Packs the 69 bits (5 + 4 × 16) into 9 bytes, most significant bit first, padding the
            // last byte with zero bits.
            for (int i = 0; i < bits.Count; i += 8)
                body.Add((byte)Enumerable.Range(0, 8).Sum(b => i + b < bits.Count && bits[i + b] ? 1 << (7 - b) : 0));
            // The frame rate is 8.8 fixed point with the fraction byte first, so 24 with a
            // fraction of 128 reads as 24.5 fps; the frame count is 16-bit little-endian, so 240
            // gives 240, 0 and 300 gives 44, 1.
            body.AddRange(new byte[] { rateFraction, 24, (byte)frames, (byte)(frames >> 8) });
            // A SetBackgroundColor tag: the short tag header 0x0243, stored little-endian, holds
            // code 9 and length 3, followed by the RGB bytes 40, 120, 200.
            body.AddRange(new byte[] { 0x43, 0x02, 40, 120, 200 });
            // One ShowFrame tag per frame: code 1 with length 0, header 0x0040 stored
            // little-endian.
            for (int i = 0; i < frames; i++)
                body.AddRange(new byte[] { 1 << 6, 0 });
            // The End tag, code 0 and length 0.
            body.AddRange(new byte[] { 0, 0 });
            // The length field counts the 8 header bytes plus the uncompressed body, even when the
            // body is stored compressed.
            byte[] length = BitConverter.GetBytes(8 + body.Count);
            // FWS marks a plain file and CWS a compressed one; the version byte 10 is what the
            // properties panel shows as "10".
            List<byte> file = new List<byte> { (byte)(compressed ? 'C' : 'F'), (byte)'W', (byte)'S', 10 };
            file.AddRange(length);
            if (!compressed)
                return file.Concat(body).ToArray();
            // A compressed SWF body is a zlib stream: the header bytes 0x78 0x9C, raw deflate
            // data, then an Adler-32 checksum of the uncompressed body, big-endian.
            MemoryStream packed = new MemoryStream();
            packed.WriteByte(0x78);
            packed.WriteByte(0x9C);
            // leaveOpen true keeps packed usable after the DeflateStream is disposed, and
            // disposing it flushes the last deflate block before the checksum is appended.
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress, true))
                deflate.Write(body.ToArray(), 0, body.Count);
            // Adler-32 with modulus 65521: a is one plus the byte sum, b2 sums the running a
            // values, and the checksum is b2 in the high 16 bits and a in the low.
            uint a = 1, b2 = 0;
            foreach (byte x in body) { a = (a + x) % 65521; b2 = (b2 + a) % 65521; }
            packed.Write(new[] { (byte)(b2 >> 8), (byte)b2, (byte)(a >> 8), (byte)a }, 0, 4);
            // Only the body is compressed; the 8-byte header stays plain.
            return file.Concat(packed.ToArray()).ToArray();
        }

        /// <summary>
        /// The defaults give a 320 x 240 movie of 24 frames at 24 fps, one second long.
        /// </summary>
        private string SwfFile(string name, int frames = 24, bool compressed = false, int width = 320, int height = 240, byte rateFraction = 0)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, Swf(width, height, frames, compressed, rateFraction));
            return path;
        }

        /// <summary>The main window as Free Trial opens it, with the profiles loaded.</summary>
        private static SWFConverter MainWindow()
        {
            SWFConverter main = new SWFConverter();
            main.Show();
            // The window is ready only once profiles have loaded while messages are pumped:
            // profile 150 known and four profiles on display; DoEvents then lets pending layout
            // and paint run.
            Assert.True(PumpUntil(() => ParamLists.Profile.GetProfileInfo(150) != null && ParamLists.Profile.ProfileInfos_Display.Count == 4));
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void StartOpensRegistWhileTheStoredLicenceIsRefused()
        {
            // The version is read from UpdateList.xml beside the executable by SetDefaults in the
            // constructor.
            Assert.Equal("1.0.0", ParamLists.Version);
            RegistryKeys registry = new RegistryKeys("CURRENT_USER");
            // A well-formed but wrong name and code, stored where FirstForm reads them.
            registry.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, "user@example.org");
            registry.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, "0123456789abcdef0123456789abcdef");
            try
            {
                // Set to Success first, so the assertion below shows FirstForm itself resetting
                // the flag on a refused licence.
                ParamLists.IsRegist = (int)ParamLists.RegError.Success;
                using (Form first = Program.FirstForm())
                    Assert.IsType<Regist>(first);
                Assert.Equal((int)ParamLists.RegError.notRegist, ParamLists.IsRegist);
            }
            finally
            {
                // Deletes the key so later tests find no stored licence.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(ParamLists.KeyPath);
            }
        }

        [Fact]
        public void RegisterRefusesEmptyFieldsAndShowsTheLicenceChecksAnswer()
        {
            Regist regist = new Regist();
            // Empty fields are checked in order, email then code, each answered with its own
            // message before any licence check.
            Assert.Equal(new[] { "Enter your License Email." }, Answer(() => Handler(regist, "Register_Btn_Click")));
            Get<TextBox>(regist, "txtLicensedMail").Text = "user@example.org";
            Assert.Equal(new[] { "Enter your License code." }, Answer(() => Handler(regist, "Register_Btn_Click")));
            Get<TextBox>(regist, "txtRegistrationCode").Text = " ABCD-1234 ";
            // The padded code reaches the licence check, whose refusal text follows "Register
            // failure:".
            Assert.Equal(new[] { "Register failure:The license code is not valid." }, Answer(() => Handler(regist, "Register_Btn_Click")));
            Assert.Equal((int)ParamLists.RegError.notRegist, ParamLists.IsRegist);
            // A refused code is not written to the registry.
            Assert.Null(new RegistryKeys("CURRENT_USER").GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License));
        }

        [Fact]
        public void FreeTrialOpensTheMainWindowAndBuyOpensTheOrderPage()
        {
            Regist regist = new Regist();
            regist.Show();
            // Free Trial hides Regist rather than closing it, the main window it opens is the last
            // SWFConverter in OpenForms, and registration stays refused.
            Handler(regist, "FreeTrail_Btn_Click");
            Assert.False(regist.Visible);
            Assert.True(Application.OpenForms.OfType<SWFConverter>().Last().Visible);
            Assert.Equal((int)ParamLists.RegError.notRegist, ParamLists.IsRegist);

            Handler(regist, "BuyNow_Btn_Click");
            // The browser is started outside the handler, so the test waits for the launch log to
            // appear.
            Assert.True(PumpUntil(() => File.Exists(stubLog)));
            Assert.Equal("Iexplore.exe " + BuyInfo.getBuyNowUrl(true), File.ReadAllText(stubLog).Trim());
        }

        [Fact]
        public void WebLinksAndTheOutputFolderOpenInTheirPrograms()
        {
            SWFConverter main = MainWindow();
            // Four web links and the output folder; each launch adds one line to the log.
            foreach (string item in new[] { "helpToolStripMenuItem1_Click", "supportToolStripMenuItem1_Click", "homepageToolStripMenuItem_Click", "toolStripMenuItem1_Click", "btn_openOutPath_Click" })
                Handler(main, item);
            // The launches may land in any order, so both lists are sorted before comparing.
            Assert.True(PumpUntil(() => File.Exists(stubLog) && File.ReadAllLines(stubLog).Length == 5));
            // Help, support and homepage carry "#from=" plus LinkID, the buy link comes from
            // getBuyNowUrl, and the folder is passed without its trailing backslash.
            Assert.Equal(new[]
            {
                "Iexplore.exe " + ParamLists.ProductHelpURL + "#from=" + ParamLists.LinkID,
                "Iexplore.exe " + ParamLists.SupportURL + "#from=" + ParamLists.LinkID,
                "Iexplore.exe " + ParamLists.ProductURL + "#from=" + ParamLists.LinkID,
                "Iexplore.exe " + BuyInfo.getBuyNowUrl(ParamLists.IsRegnow),
                "explorer.exe " + ParamLists.ConvertPath.TrimEnd('\\'),
            }.OrderBy(l => l), File.ReadAllLines(stubLog).OrderBy(l => l));
        }

        [Fact]
        public void ExitAsksFirstAndTheSidePanelFoldsWithItsChangeSkin()
        {
            SWFConverter main = MainWindow();
            // Answering Cancel to the quit question leaves the window open.
            Assert.Equal(new[] { "\r\n\t  Do you want to quit the program?" }, Answer(() => Handler(main, "Exit_Btn_Click"), "Cancel"));
            Assert.True(main.Visible);
            // A window message is handled once.
            int moves = 0;
            main.MouseMove += (s, e) => moves++;
            // The message is WM_MOUSEMOVE (0x0200), whose lParam packs x in the low word and y in
            // the high, so 0x00140014 is the point (20, 20).
            Handler(main, "WndProc", Message.Create(main.Handle, 0x0200, IntPtr.Zero, (IntPtr)0x00140014));
            Assert.Equal(1, moves);

            main.CreateNewFlash(SwfFile("movie.swf", 240));
            ImageButton split = main.objFlashMsg.Split_Btn;
            // A sampled pixel of the split button's normal image tells its two skins apart.
            Color folded = ((Bitmap)split.NormalImage).GetPixel(5, 5);
            // The first click switches the button to its Change state and skin.
            Handler(main, "Split_Btn_Click");
            Assert.Equal("Change", split.ButtonState);
            Assert.NotEqual(folded, ((Bitmap)split.NormalImage).GetPixel(5, 5));
            Assert.True(PumpUntil(() => !main.objFlashMsg.Split_timer.Enabled));
            // The second click, made only once Split_timer has stopped, returns the button to
            // Normal and its first image.
            Handler(main, "Split_Btn_Click");
            Assert.Equal("Normal", split.ButtonState);
            Assert.Equal(folded, ((Bitmap)split.NormalImage).GetPixel(5, 5));
        }

        [Fact]
        public void ChoosingAProfileShowsItOnTheButtonAndTakesItsDefaults()
        {
            SWFConverter main = MainWindow();
            // Profile 130 is MP3: the button shows its name and icon, and the profile's defaults
            // disable video and choose libmp3lame at 128000 bit/s.
            Handler(main, "Profile_SelectedItemChanged", new ProfileEventArgs { Info = ParamLists.Profile.GetProfileInfo(130) });
            ImageButton button = Get<ImageButton>(main, "btn_convertType");
            Assert.Equal("MP3 Audio(*.mp3)", button.Text);
            Assert.True(button.ShowIcon);
            Assert.Same(ParamLists.Profile.GetThumbnails("MP3"), button.ButtonIcon);
            Assert.Equal(130, ParamLists.ProfileID);
            Assert.Equal(1, ParamLists.videodisable);
            Assert.Equal("libmp3lame", ParamLists.AudioEncoder);
            Assert.Equal("128000", ParamLists.AudioBitRate);

            // An event without Info leaves the chosen profile as it was.
            Handler(main, "Profile_SelectedItemChanged", new ProfileEventArgs());
            Assert.Equal(130, ParamLists.ProfileID);

            // A picture profile takes its size from the movie being opened.
            Handler(main, "Profile_SelectedItemChanged", new ProfileEventArgs { Info = ParamLists.Profile.GetProfileInfo(140) });
            main.CreateNewFlash(SwfFile("small.swf", width: 200, height: 100));
            Assert.Equal(new[] { 200, 100 }, new[] { ParamLists.PicWidth, ParamLists.PicHeight });
        }

        [Fact]
        public void CustomizeListsOnlyTheCheckedProfiles()
        {
            SWFConverter main = MainWindow();
            WithDialogs<Customize>(() => Handler(main, "Profile_CustomizeButtonClick"), customize =>
            {
                // Video and Audio are group nodes whose StateImageIndex shows whether all, some or
                // none of their profiles are checked.
                TreeNode video = customize.treeView1.Nodes.Cast<TreeNode>().First(n => n.Text == "Video");
                TreeNode audio = customize.treeView1.Nodes.Cast<TreeNode>().First(n => n.Text == "Audio");
                Assert.Equal((int)NodeState.Checked, audio.StateImageIndex);
                // Unticking in code takes both Checked and the state image, then CheckNodes so the
                // group follows its children.
                audio.Nodes[0].Checked = false;
                audio.Nodes[0].StateImageIndex = 0;
                customize.CheckNodes(audio.Nodes[0]);
                // Audio turns fully unchecked while Video stays checked.
                Assert.Equal((int)NodeState.UnChecked, audio.StateImageIndex);
                Assert.False(audio.Checked);
                Assert.Equal((int)NodeState.Checked, video.StateImageIndex);
                // OK applies the choice: profile 130 leaves the displayed list, 120 stays, and
                // group id 2 drops out with no displayed profile left in it.
                customize.DialogResult = DialogResult.OK;
            });
            Assert.DoesNotContain(ParamLists.Profile.ProfileInfos_Display, p => p.Id == 130);
            Assert.Contains(ParamLists.Profile.ProfileInfos_Display, p => p.Id == 120);
            Assert.DoesNotContain(ParamLists.Profile.ProfileGroup_Display, g => g.id == 2);
        }

        [Fact]
        public void CheckNodesMakesAGroupGrayWhileOnlySomeProfilesAreChecked()
        {
            using (Customize customize = new Customize())
            {
                TreeNode group = customize.treeView1.Nodes.Add("Group");
                TreeNode a = group.Nodes.Add("a"), b = group.Nodes.Add("b");
                a.Checked = true;
                // One of two children checked makes the group Gray with Checked false.
                customize.CheckNodes(a);
                Assert.Equal((int)NodeState.Gray, group.StateImageIndex);
                Assert.False(group.Checked);
                b.Checked = true;
                // With both children checked the group becomes Checked, and its Checked flag
                // follows.
                customize.CheckNodes(b);
                Assert.Equal((int)NodeState.Checked, group.StateImageIndex);
                Assert.True(group.Checked);
            }
        }

        [Fact]
        public void OpeningASwfShowsItsPropertiesAndPlaysIt()
        {
            SWFConverter main = MainWindow();
            // 48 frames at 24 fps; the labels show the frame count, the rate with one decimal, the
            // version byte and the RECT size in pixels.
            main.CreateNewFlash(SwfFile("movie.swf", 48));
            Assert.Equal("48 frame", main.objFlashMsg.TotalLengthValue_Lable.Text);
            Assert.Equal("24.0 fps", main.objFlashMsg.FrameRateValue_Lable.Text);
            Assert.Equal("10", main.objFlashMsg.VersionValue_Lable.Text);
            Assert.Equal("320 x 240 pixel", main.objFlashMsg.SizeValue_Lable.Text);
            // The values lie inside the side panel's picture, and nothing covers it.
            PictureBox picture = Get<PictureBox>(main.objFlashMsg, "MainImg");
            Assert.Same(picture, main.objFlashMsg.SizeValue_Lable.Parent);
            Assert.True(picture.ClientRectangle.Contains(main.objFlashMsg.SizeValue_Lable.Bounds));
            // In WinForms a lower child index is higher in the z-order, so the picture lies above
            // PanelMsg.
            Assert.True(main.objFlashMsg.Controls.GetChildIndex(picture) < main.objFlashMsg.Controls.GetChildIndex(main.objFlashMsg.PanelMsg));
            Assert.True(ParamLists.IsFlash);
            // Opening a movie keeps the constructor's profile 120, shown as MP4.
            Assert.Equal("MP4 Video(*.mp4)", Get<ImageButton>(main, "btn_convertType").Text);

            // The compressed file is read through its zlib body, giving its 30 frames.
            main.CreateNewFlash(SwfFile("packed.swf", 30, true));
            Assert.Equal("30 frame", main.objFlashMsg.TotalLengthValue_Lable.Text);

            // A text file is refused with a message instead of being played.
            File.WriteAllText(Path.Combine(dir, "not.swf"), "not a movie");
            Assert.Equal(new[] { "Flash failed to play, try again." }, Answer(() => main.CreateNewFlash(Path.Combine(dir, "not.swf"))));
        }

        [Fact]
        public void PauseHoldsTheFrameAndSeekingMovesIt()
        {
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            PlayProgressBar bar = Get<PlayProgressBar>(main, "playProgressBar");
            // The bar's maximum is the movie's frame count.
            Assert.Equal(240, bar.MaxValue);
            Handler(main, "Pause_Btn_Click");
            // While paused, the seek to frame 100 shows on the next timer tick and the frame holds
            // through 300 ms.
            Handler(main, "playProgressBar_DragValueChanged", new PlayProgressBar.ProgressDragValueChangedEventArgs(100));
            System.Threading.Thread.Sleep(300);
            Handler(main, "Progress_Timer_Tick");
            Assert.Equal(100, bar.Value);
            // 300 ms at 24 fps is about 7 frames, so the range 102 to 120 allows for timer and
            // scheduling slack.
            Handler(main, "Play_Btn_Click");
            System.Threading.Thread.Sleep(300);
            Handler(main, "Progress_Timer_Tick");
            Assert.InRange(bar.Value, 102, 120);
        }

        [Fact]
        public void CropBoxResizesMovesKeepsItsAspectAndReachesThePlayer()
        {
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            WithDialogs<Crop>(() => Handler(main, "Crop_Btn_Click"), crop =>
            {
                PictureBox picture = Get<PictureBox>(crop, "PicShow");
                NumericUpDown width = Get<NumericUpDown>(crop, "txtAreaWidth"), height = Get<NumericUpDown>(crop, "txtAreaHeight");
                NumericUpDown left = Get<NumericUpDown>(crop, "txtAreaX");
                // The movie's picture in PicShow coordinates; the mouse points below are placed
                // relative to it.
                Rectangle image = new Rectangle(crop.imageX, crop.imageY, crop.imageWidth, crop.imageHeight);
                // The movie's picture fits the preview, inside its 10-pixel margin.
                Assert.InRange(image.Right, image.Width, picture.Width - 10);
                Assert.InRange(image.Bottom, image.Height, picture.Height - 10);
                Action<int, int, MouseButtons> move = (x, y, b) => Raise(picture, "OnMouseMove", new MouseEventArgs(b, 0, x, y, 0));
                // Drag the bottom-right corner inwards to make a 120 x 60 box: the first drag event arrives away from it.
                move(image.Right, image.Bottom, MouseButtons.None);
                Raise(picture, "OnMouseDown", Mouse(image.Right, image.Bottom));
                move(image.Right - 20, image.Bottom - 20, MouseButtons.Left);
                // This second drag event does the resize, putting the right and bottom edges at
                // image.X + 120 and image.Y + 60; the size boxes then read 120 x 60.
                move(image.X + 120, image.Y + 60, MouseButtons.Left);
                Raise(picture, "OnMouseUp", Mouse(image.X + 120, image.Y + 60));
                // Refresh paints synchronously, before the numeric boxes are read.
                picture.Refresh();
                Assert.Equal(120, (int)width.Value);
                Assert.Equal(60, (int)height.Value);
                // Drag from inside: the box moves by the mouse's offset.
                move(image.X + 50, image.Y + 50, MouseButtons.None);
                Raise(picture, "OnMouseDown", Mouse(image.X + 50, image.Y + 50));
                move(image.X + 60, image.Y + 55, MouseButtons.Left);
                Raise(picture, "OnMouseUp", Mouse(image.X + 60, image.Y + 55));
                picture.Refresh();
                Assert.Equal(10, (int)left.Value);
                // A nudge button keeps the box where its numbers put it.
                Handler(crop, "CropXUp_Btn_Click");
                Assert.Equal(image.X + 10, Get<MyRectangle>(crop, "myRectangle").X);
                // Locked aspect: a typed width brings its height.
                Handler(crop, "SuoDing_Btn_Click");
                // The box made above gives a ratio of 120 / 60 = 2, so a width of 100 brings a
                // height of 50.
                double ratio = (double)width.Value / (double)height.Value;
                width.Value = 100;
                Assert.Equal(Convert.ToInt32(100 / ratio), (int)height.Value);
                // A width past the image's right edge is refused.
                width.Value = image.Width + 50;
                Assert.Equal(100, (int)width.Value);
                // Locked aspect: dragging a corner keeps the ratio too.
                int right = crop.imageX + (int)left.Value + 100, bottom = crop.imageY + (int)Get<NumericUpDown>(crop, "txtAreaY").Value + (int)height.Value;
                move(right, bottom, MouseButtons.None);
                Raise(picture, "OnMouseDown", Mouse(right, bottom));
                // With right and bottom gripped and the aspect locked, ChangeSizeRadio takes the
                // width from the right edge, 120, and sets the height to Math.Round(120 / 2) = 60,
                // ignoring the 2-pixel vertical move.
                move(right + 20, bottom + 2, MouseButtons.Left);
                Raise(picture, "OnMouseUp", Mouse(right + 20, bottom + 2));
                picture.Refresh();
                Assert.Equal(120, (int)width.Value);
                Assert.Equal((int)Math.Round(120 / ratio), (int)height.Value);
                Handler(crop, "OK_Btn_Click");
            });
            // Preview pixels scale to movie pixels by 320 / imageWidth, multiplying first so the
            // division truncates once: with an image 240 wide, 10 becomes 3200 / 240 = 13 and 120
            // becomes 160.
            Assert.Equal(10 * 320 / Get<Crop>(main, "objcrop").imageWidth, ParamLists.flashplayerParams.crop_x);
            Assert.Equal(120 * 320 / Get<Crop>(main, "objcrop").imageWidth, ParamLists.flashplayerParams.crop_width);
            // The player writes its settings to a log, whose last line must carry the same crop
            // values.
            Assert.True(PumpUntil(() => File.ReadAllText("/tmp/swfconverter-decoder.log").TrimEnd().EndsWith(
                "crop " + ParamLists.flashplayerParams.crop_x + "," + ParamLists.flashplayerParams.crop_y + "," + ParamLists.flashplayerParams.crop_width
                + "x" + ParamLists.flashplayerParams.crop_height + " logo 0 unregistered 0")));
        }

        [Fact]
        public void WatermarkBoxesKeepToTheCropBoxAndCancelKeepsTheAcceptedWatermark()
        {
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            string logo = Path.Combine(dir, "logo.png");
            // A 20 x 40 red PNG serves as the watermark image.
            Solid(Color.Red, 20, 40).Save(logo);
            WithDialogs<Crop>(() => Handler(main, "Crop_Btn_Click"), crop =>
            {
                Func<string, NumericUpDown> box = name => Get<NumericUpDown>(crop, name);
                MyRectangle cropBox = Get<MyRectangle>(crop, "myRectangle");
                // A 60 x 48 crop box 90 pixels down, and a 20 x 40 watermark in its corner.
                box("txtAreaHeight").Value = 48;
                box("txtAreaY").Value = 90;
                box("txtAreaWidth").Value = 60;
                Get<CheckBox>(crop, "cbAddWaterMark").Checked = true;
                ParamLists.ImageWaterMarkPath = logo;
                // The watermark box starts empty at the crop box's corner before its size is
                // typed.
                Get<MyRectangle>(crop, "myLittleRectangle").Initialize(cropBox.X, cropBox.Y, 0, 0);
                box("txtWaterMarkWidth").Value = 20;
                box("txtWaterMarkHeight").Value = 40;
                // With its aspect locked, a watermark 22 wide and 44 high still fits the crop box.
                Handler(crop, "SuoDingWater_Btn_Click");
                // Locked at 20:40, a width of 22 brings a height of 44, both inside the 60 x 48
                // crop box.
                box("txtWaterMarkWidth").Value = 22;
                Assert.Equal(new[] { 22, 44 }, new[] { (int)box("txtWaterMarkWidth").Value, (int)box("txtWaterMarkHeight").Value });
                // With the crop box's aspect locked, a height of 46 (and so a width of 58) still holds the watermark.
                Handler(crop, "SuoDing_Btn_Click");
                // The crop ratio 60 / 48 = 1.25 turns a height of 46 into 57.5, rounded to 58, and
                // 58 x 46 still holds the 22 x 44 watermark.
                box("txtAreaHeight").Value = 46;
                Assert.Equal(new[] { 58, 46 }, new[] { (int)box("txtAreaWidth").Value, (int)box("txtAreaHeight").Value });
                Handler(crop, "OK_Btn_Click");
            });
            // OK with the box ticked sets logo_deal to 1.
            Assert.Equal(1, ParamLists.flashplayerParams.logo_deal);
            // Unticking the accepted watermark and then pressing Cancel keeps it.
            WithDialogs<Crop>(() => Handler(main, "Crop_Btn_Click"), crop =>
            {
                // Cancel discards the unticking, so logo_deal and the image path stay as OK set
                // them.
                Get<CheckBox>(crop, "cbAddWaterMark").Checked = false;
                Handler(crop, "Cancel_Btn_Click");
            });
            Assert.Equal(1, ParamLists.flashplayerParams.logo_deal);
            Assert.Equal(logo, ParamLists.ImageWaterMarkPath);
        }

        [Fact]
        public void WatermarkImportTakesOnlyJpegGifBmpAndPngFiles()
        {
            using (Crop crop = new Crop())
            {
                // IsPicture is private, so it is called by reflection.
                System.Reflection.MethodInfo isPicture = typeof(Crop).GetMethod("IsPicture", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // The leading bytes of JPEG (FF D8 FF), GIF ("GIF"), BMP ("BM") and PNG (0x89
                // "PN"); only these few bytes are written, so the check goes by the file's header.
                foreach (byte[] head in new[] { new byte[] { 255, 216, 255 }, new byte[] { 71, 73, 70 }, new byte[] { 66, 77 }, new byte[] { 137, 80, 78 } })
                {
                    File.WriteAllBytes(Path.Combine(dir, "logo"), head);
                    Assert.True((bool)isPicture.Invoke(crop, new object[] { Path.Combine(dir, "logo") }));
                }
                // A SWF, starting "FWS", is refused, and so is a single 0xFF byte, too short for a
                // JPEG header.
                File.WriteAllBytes(Path.Combine(dir, "logo"), Swf(10, 10, 1, false));
                Assert.False((bool)isPicture.Invoke(crop, new object[] { Path.Combine(dir, "logo") }));
                File.WriteAllBytes(Path.Combine(dir, "logo"), new byte[] { 255 });
                Assert.False((bool)isPicture.Invoke(crop, new object[] { Path.Combine(dir, "logo") }));
            }
        }

        [Fact]
        public void OptionsRefuseACustomResolutionThatIsNotAMultipleOf4()
        {
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            List<string> messages = null;
            WithDialogs<Option>(() => Handler(main, "btn_option_Click"), option =>
            {
                Get<ComboBox>(option, "cbVideoResolution").SelectedValue = "Custom";
                // 642 is not a multiple of 4 (642 mod 4 = 2), so Next answers with one message and
                // leaves the dialog open; 640 then passes and is stored.
                Get<TextBox>(option, "txt_Resolution_x").Text = "642";
                Get<TextBox>(option, "txt_Resolution_y").Text = "480";
                messages = Answer(() => Handler(option, "Next_Btn_Click"));
                Assert.True(option.Visible);
                Get<TextBox>(option, "txt_Resolution_x").Text = "640";
                Handler(option, "Next_Btn_Click");
            });
            Assert.Single(messages);
            Assert.StartsWith("Please input an appropriate resolution", messages[0]);
            Assert.Equal("Custom", ParamLists.VideoResolution);
            Assert.Equal(640, ParamLists.VideoResolution_custom_w);
        }

        [Fact]
        public void OptionsChooseTheProfilesFirstEntryForAStoredValueItDoesNotList()
        {
            SWFConverter main = MainWindow();
            // Profile 150 is chosen first, so the values set next belong to another profile.
            Handler(main, "Profile_SelectedItemChanged", new ProfileEventArgs { Info = ParamLists.Profile.GetProfileInfo(150) });
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            // Values saved for another profile: its second encoder, and an audio codec this one lacks.
            ParamLists.VideoEncoderIndex = 1;
            ParamLists.AudioEncoder = "libvorbis";
            WithDialogs<Option>(() => Handler(main, "btn_option_Click"), option =>
            {
                // The encoder list falls back to its first entry, libx264, and the audio codec to
                // the profile's aac.
                Assert.Equal(0, Get<ComboBox>(option, "cbVideoEncoder").SelectedIndex);
                Handler(option, "Next_Btn_Click");
            });
            Assert.Equal("libx264", ParamLists.VideoEncoder);
            Assert.Equal("aac", ParamLists.AudioEncoder);
        }

        [Fact]
        public void PictureOptionsKeepTheChosenRateAndAValidSize()
        {
            SWFConverter main = MainWindow();
            Handler(main, "Profile_SelectedItemChanged", new ProfileEventArgs { Info = ParamLists.Profile.GetProfileInfo(140) });
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            WithDialogs<Option>(() => Handler(main, "btn_option_Click"), option =>
            {
                // A rate of 10 is stored as "10000" and shown as "10" again when Option reopens.
                Get<ComboBox>(option, "cbFrameRate").SelectedValue = "10";
                // An emptied size box keeps its last value.
                Get<NumericUpDown>(option, "txtPictureWidth").Text = "";
                Handler(option, "Next_Btn_Click");
            });
            Assert.Equal("10000", ParamLists.PicFrameRate);
            Assert.Equal(320, ParamLists.PicWidth);
            WithDialogs<Option>(() => Handler(main, "btn_option_Click"), option =>
            {
                Assert.Equal("10", Get<ComboBox>(option, "cbFrameRate").SelectedValue);
                Handler(option, "Back_Btn_Click");
            });
        }

        [Fact]
        public void NoticeShowsTheChosenStepAlone()
        {
            using (ShowConvertMsg notice = new ShowConvertMsg())
            {
                notice.Show();
                Application.DoEvents();
                // Clicking step 3 selects it; xwininfo then reports the X window state of step 1's
                // panel.
                Raise(Get<newImageButton>(notice, "Step3_Button"), "OnClick", EventArgs.Empty);
                Application.DoEvents();
                Assert.True(Get<newImageButton>(notice, "Step3_Button").Selected);
                // Step 1's panel is hidden too, not only step 2's.
                Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-id " + Get<Panel>(notice, "Step1_Pan").Handle) { UseShellExecute = false, RedirectStandardOutput = true });
                // IsUnMapped means the panel's X window is not shown.
                Assert.Contains("IsUnMapped", xwininfo.StandardOutput.ReadToEnd());
                Handler(notice, "OK_Btn_Click");
            }
        }

        /// <summary>
        /// Chooses the profile, opens the movie and shows a Converter, which puts up exactly one
        /// message on showing; callers then read its FlashConvert options.
        /// </summary>
        private Converter ConverterFor(int profileId, string swf)
        {
            SWFConverter main = MainWindow();
            Handler(main, "Profile_SelectedItemChanged", new ProfileEventArgs { Info = ParamLists.Profile.GetProfileInfo(profileId) });
            main.CreateNewFlash(swf);
            Converter converter = new Converter();
            Assert.Single(Answer(() => converter.Show()));
            return converter;
        }

        [Fact]
        public void ConvertParamBuildsTheOptionsAndOutputFolderOfEachKindOfProfile()
        {
            // Profile 120 with the default movie: MP4 with x264 and AAC at 320 x 240, 24/1 fps,
            // 1024000 and 128000 bit/s, two channels at 44100 Hz.
            XSwfConvert.SwfConvertOpts video = Get<XSwfConvert.SwfConvertOpts>(ConverterFor(120, SwfFile("movie.swf")), "FlashConvert");
            Assert.Equal(new object[] { "mp4", "libx264", "aac", 320, 240, 24, 1, 1024000, 128000, 2, 44100, 0, 0 },
                new object[] { video.format, video.vcodec, video.acodec, video.width, video.height, video.frame_den, video.frame_num,
                    video.video_bitrate, video.audio_bitrate, video.audio_channels, video.audio_sample_rate, video.video_disable, video.audio_disable });
            // Output goes under ConvertPath's Video folder, named after the movie plus a suffix,
            // and the folder is created.
            Assert.StartsWith(dir + "\\out\\Video\\movie_", video.outfile);
            Assert.EndsWith(".mp4", video.outfile);
            Assert.True(Directory.Exists(Path.Combine(dir, "out", "Video")));

            // With no rate chosen, a source of 24.5 fps keeps its fraction.
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("half.swf", rateFraction: 128));
            // With rateFraction 128 the movie runs at 24.5 fps, and the rate "0" makes the
            // converter use it as 2450/100.
            ParamLists.VideoFrameRate = "0";
            Converter converter = new Converter();
            Assert.Single(Answer(() => converter.Show()));
            XSwfConvert.SwfConvertOpts half = Get<XSwfConvert.SwfConvertOpts>(converter, "FlashConvert");
            Assert.Equal(new[] { 2450, 100 }, new[] { half.frame_den, half.frame_num });

            // The audio profile disables video and writes MP3.
            XSwfConvert.SwfConvertOpts audio = Get<XSwfConvert.SwfConvertOpts>(ConverterFor(130, SwfFile("song.swf")), "FlashConvert");
            Assert.Equal(1, audio.video_disable);
            Assert.Equal("libmp3lame", audio.acodec);
            Assert.EndsWith(".mp3", audio.outfile);

            // The GIF profile disables audio, uses 24000/1001 as its rate and writes under
            // image\\Gif.
            XSwfConvert.SwfConvertOpts picture = Get<XSwfConvert.SwfConvertOpts>(ConverterFor(140, SwfFile("anim.swf")), "FlashConvert");
            Assert.Equal(new object[] { "gif", "gif", 1, 24000, 1001 },
                new object[] { picture.format, picture.vcodec, picture.audio_disable, picture.frame_den, picture.frame_num });
            Assert.StartsWith(dir + "\\out\\image\\Gif\\anim_", picture.outfile);
        }

        [Fact]
        public void ConversionEndsWhenTheMoviePlayedThroughAndWritesTheOutput()
        {
            // A 12-frame movie, half a second at 24 fps.
            Converter converter = ConverterFor(120, SwfFile("movie.swf", 12));
            string outfile = Get<XSwfConvert.SwfConvertOpts>(converter, "FlashConvert").outfile.Replace('\\', '/');
            List<string> messages = Answer(() =>
            {
                Handler(converter, "StartConverter_Btn_Click");
                // Mono's own 0x0401 (WM_MOUSE_ENTER) with the pointer's position is not the end.
                Handler(converter, "WndProc", Message.Create(converter.Handle, 0x0401, IntPtr.Zero, (IntPtr)0x000A0024));
                // Waits up to 10 seconds for the converter to close itself with OK.
                PumpUntil(() => converter.DialogResult == DialogResult.OK, 10000);
            });
            // Two messages in order: a question as play ends, then the completion notice.
            Assert.Equal(new[] { "\r\n  Flash playing will be finished\r\ncomplete encoding?", "Conversion is completed!" }, messages);
            // The output path was built with backslashes, so it is read with forward slashes; its
            // contents name the size, codec, frames done and registration state.
            string record = File.ReadAllText(outfile);
            Assert.Contains("size=320x240", record);
            Assert.Contains("vcodec=libx264", record);
            Assert.Contains("frames=12 of 12", record);
            Assert.Contains("is_unregistered=1", record);
        }

        [Fact]
        public void GrabListsTheSwfLinksOfAPageAndDownloadsTheChosenOne()
        {
            byte[] movie = Swf(320, 240, 24, false);
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:80/");
            server.Start();
            server.BeginGetContext(Serve, null);
            // Serve re-arms BeginGetContext before answering so later requests are taken; once the
            // listener closes, EndGetContext throws and the callback stops.
            void Serve(IAsyncResult ar)
            {
                HttpListenerContext ctx;
                try { ctx = server.EndGetContext(ar); } catch (Exception) { return; }
                server.BeginGetContext(Serve, null);
                // Any .swf path gets the movie; anything else gets a page with one link to a.swf
                // and one embed of b.swf.
                byte[] body = ctx.Request.Url.AbsolutePath.EndsWith(".swf") ? movie
                    : Encoding.UTF8.GetBytes("<a href='http://127.0.0.1/a.swf'>a</a> <embed src=\"http://127.0.0.1/films/b.swf\">");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            try
            {
                // The default download folder, which a new user has not made.
                Program.SetDefaults();
                // Without its trailing backslash, as explorer receives it.
                string folder = ParamLists.DownLoadFilePath.TrimEnd('\\');
                SWFConverter main = MainWindow();
                // With a movie playing, a failure that closes Grab asks nothing on return.
                main.CreateNewFlash(SwfFile("movie.swf"));
                List<Grab> grabs = WithDialogs<Grab>(() => Handler(main, "CrapFile_Btn_Click"), grab =>
                {
                    TreeView list = Get<TreeView>(grab, "Swf_TreeView");
                    // The address has no scheme.
                    Get<TextBox>(grab, "txtURL").Text = "127.0.0.1/page.html";
                    Handler(grab, "Grap_Btn_Click");
                    // The download button comes on once the search finishes, and the list holds
                    // both links in page order.
                    Assert.True(PumpUntil(() => Get<ImageButton>(grab, "DownLoad_Btn").Enabled));
                    Assert.Equal(new[] { "http://127.0.0.1/a.swf", "http://127.0.0.1/films/b.swf" }, list.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Ticks b.swf; its node turns blue once downloaded.
                    list.Nodes[1].Checked = true;
                    Handler(grab, "DownLoad_Btn_Click");
                    Assert.True(PumpUntil(() => list.Nodes[1].ForeColor == Color.Blue));
                    // Double-clicking a.swf fetches it too, so two .swf files end up in the
                    // folder.
                    Handler(grab, "Swf_TreeView_NodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(list.Nodes[0], MouseButtons.Left, 2, 0, 0));
                    Handler(grab, "OK_Btn_Click");
                });
                Assert.Equal(2, Directory.GetFiles(folder, "*.swf").Length);
                // The closed Grab still answers Browse, which opens the download folder in
                // explorer.
                Handler(grabs.Single(), "Browse_Btn_Click");
                Assert.True(PumpUntil(() => File.Exists(stubLog) && File.ReadAllText(stubLog).Contains("explorer.exe " + folder + "\n")));
                // The movie now open in the main window is a downloaded file, byte for byte the
                // served movie.
                Assert.Equal(movie, File.ReadAllBytes(ParamLists.FlashFileName.Replace('\\', '/')));
                Assert.Equal("24 frame", main.objFlashMsg.TotalLengthValue_Lable.Text);
            }
            finally
            {
                // Closing the listener ends the pending BeginGetContext.
                server.Close();
            }
        }

        [Fact]
        public void UpdateStartsTheUpdaterForANewerVersionAndSaysWhenCurrent()
        {
            SWFConverter main = MainWindow();
            using (UtilityTests.ServeUpdateList("1.0.0"))
            {
                // A served list at 1.0.0, equal to the current version, gets the "latest" message.
                Assert.Equal(new[] { "\r\n\t  Your current version is already the latest." }, Answer(() => Handler(main, "FillDataTable", false)));
            }
            // As at start, the check runs on a pool thread, and it uses the window on the UI thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (UtilityTests.ServeUpdateList("9.0.0"))
                {
                    // FillDataTable is private; a delegate over it lets BeginInvoke run it on a
                    // pool thread, where direct control access throws while the check is on.
                    Action<bool> check = (Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), main,
                        typeof(SWFConverter).GetMethod("FillDataTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
                    check.BeginInvoke(true, null, null);
                    // The newer 9.0.0 starts the updater with the release address, seen in the
                    // log.
                    Assert.True(PumpUntil(() => File.Exists(stubLog)));
                }
            }
            finally
            {
                // The flag is static, so it is restored for later tests.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            Assert.StartsWith("LORMETO.Update.exe " + ParamLists.ReleaseURL, File.ReadAllLines(stubLog)[0]);
        }

        [Fact]
        public void MenuOpensAboutWithTheVersionAndRegister()
        {
            SWFConverter main = MainWindow();
            WithDialogs<About>(() => Handler(main, "aboutToolStripMenuItem1_Click"), about =>
            {
                // About shows the version and the build date taken from CreateTime.
                Assert.Equal("Version:1.0.0        Build " + ParamLists.CreateTime, Get<Control>(about, "Version_Lable").Text);
                about.Close();
            });
            // The menu opens exactly one Regist.
            Assert.Single(WithDialogs<Regist>(() => Handler(main, "registToolStripMenuItem_Click"), regist => regist.Close()));
        }

        [Fact]
        public void ConvertGoesThroughTheOptionsAndTheNoticeToTheConverter()
        {
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("movie.swf", 240));
            List<string> shown = new List<string>();
            // Next runs the whole chain; each dialog is recorded and answered as it appears.
            WithDialogs<Form>(() => Handler(main, "Next_Btn_Click"), dialog =>
            {
                shown.Add(dialog.GetType().Name);
                if (dialog is Option)
                    Handler(dialog, "Next_Btn_Click");
                else if (dialog is ShowConvertMsg)
                    Handler(dialog, "OK_Btn_Click");
                else if (dialog is ShowMessage)
                {
                    // The "don't show again" box is not covered by the message.
                    Assert.False(dialog.Controls[0].Bounds.IntersectsWith(dialog.Controls.OfType<CheckBox>().Single().Bounds));
                    dialog.Close();
                }
                else if (dialog is Converter)
                    dialog.DialogResult = DialogResult.OK;
            });
            // Apart from the main window and side panel, the first two dialogs are Option then
            // ShowConvertMsg; the converter and a message follow, and the main window stays
            // visible.
            Assert.Equal(new[] { "Option", "ShowConvertMsg" }, shown.Where(n => n != "SWFConverter" && n != "FlashMsg").Take(2));
            Assert.Contains("Converter", shown);
            Assert.Contains("ShowMessage", shown);
            Assert.True(main.Visible);
        }

        [Fact]
        public void BackInOptionsShownAgainAfterAnEarlierNextReturnsToTheMainWindow()
        {
            SWFConverter main = MainWindow();
            main.CreateNewFlash(SwfFile("movie.swf"));
            // An earlier Next in Option, so the next showing comes after settings were accepted.
            WithDialogs<Option>(() => Handler(main, "btn_option_Click"), option => Handler(option, "Next_Btn_Click"));
            List<string> shown = new List<string>();
            WithDialogs<Form>(() => Handler(main, "Next_Btn_Click"), dialog =>
            {
                if (dialog is Option)
                    Handler(dialog, "Back_Btn_Click");
                else if (!(dialog is SWFConverter) && !(dialog is FlashMsg))
                {
                    shown.Add(dialog.GetType().Name);
                    dialog.DialogResult = DialogResult.OK;
                }
            });
            // Back from the reshown Option ends the chain, with no notice, converter or message
            // shown.
            Assert.Empty(shown);
        }

        [Fact]
        public void MessagesAnswerWithTheButtonPressed()
        {
            // With the int button state, Cancel gives false; without a named button the OK answer
            // gives true; QuXiaoShow returns the pressed button's text, "Close".
            Assert.Equal(new[] { "Quit?" }, Answer(() => Assert.False(MsgBox.Show("Information", "Quit?", (int)MsgButtonState.Ok_Cancel)), "Cancel"));
            Answer(() => Assert.True(MsgBox.Show("Information", "Quit?", MsgBox.Buttons.OKAndCancel)));
            Answer(() => Assert.Equal("Close", MessageBoxWithResult.QuXiaoShow("Information", "Done", (int)MsgBox.Buttons.Close)), "Close");
        }
    }
}
