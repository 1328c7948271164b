/*
 * These tests drive Form1 through its private controls using reflection. Each test builds a PDF
 * with Pdf in a fresh temp folder, fills the source and destination boxes, clicks a button and
 * checks the files written and the message box texts collected. A static constructor puts a
 * recording xdg-open script first on PATH, so opening a folder can be observed without a desktop.
 * Click runs a 100 ms timer next to the synchronous button click to close or accept every other
 * open form. Tests run one at a time because they share PATH, the xdg-open log and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelroVio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelroVio.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the run, so a check must look for its own folder's line rather
        /// than count lines.
        /// </summary>
        static readonly string xdgOpenLog;
        /// <summary>
        /// A unique folder for each test instance, deleted with its contents in Dispose.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "belrovio-" + Guid.NewGuid());
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets a fresh Form1.
        /// </summary>
        readonly Form1 form = new Form1();
        /// <summary>
        /// Message box texts in the order the timer found them.
        /// </summary>
        readonly List<string> shown = new List<string>();

        static FormTests()
        {
            // a recording xdg-open first on PATH: it writes the folder it is handed to xdg-open.log
            string bin = Path.Combine(Path.GetTempPath(), "belrovio-bin-" + Guid.NewGuid());
            Directory.CreateDirectory(bin);
            // $0 is the script's own path, so the log lands beside it; >> appends, so each open
            // adds one line.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"$0.log\"\n");
            // The script is written without execute permission; waiting for chmod makes it
            // runnable before any test starts.
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            xdgOpenLog = Path.Combine(bin, "xdg-open.log");
            // Prepending bin means this copy is found before any installed xdg-open, for this
            // process and the processes it starts.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public FormTests()
        {
            Directory.CreateDirectory(dir);
            // Showing the form adds it to Application.OpenForms, which the timers in Click and the
            // start test then skip by reference.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Recursive, so files the form wrote under dir go too; any image still open would
            // block the delete.
            Directory.Delete(dir, true);
        }

        T Field<T>(string name)
        {
            // GetField returns null for an unknown name, so a misspelled field fails here with a
            // NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Clicks a button of the shown form; a timer closes (or accepts) each message box and dialog that it opens
        // and keeps the message box texts in 'shown'.
        void Click(string button, bool acceptDialogs = false)
        {
            // A forms timer only ticks while something pumps messages, such as a modal message box
            // or dialog opened during PerformClick.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The list is copied first because closing a form removes it from OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    // A form with a private msgbox_text field is treated as a message box; any
                    // other form counts as a dialog.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        shown.Add((string)text.GetValue(f));
                    // Message boxes are always closed; dialogs are accepted through their
                    // AcceptButton only when acceptDialogs is set, and are otherwise closed.
                    if (acceptDialogs && text == null)
                        ((Button)f.AcceptButton).PerformClick();
                    else
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                Field<Button>(button).PerformClick();
            }
            finally
            {
                // Disposing in finally stops the timer even if the click throws, so it cannot
                // close forms in later tests.
                timer.Dispose();
            }
        }

        void Extract(string pdf, string folder)
        {
            Field<TextBox>("txtPDFSource").Text = pdf;
            Field<TextBox>("txtDestinationFolder").Text = folder;
            Click("btnExtractImages");
        }

        [Fact]
        public void ExtractWritesJpegAndJbig2ImagesIntoANewFolderPastAnImageWithoutFilter()
        {
            string pdf = Path.Combine(dir, "in.pdf"), output = Path.Combine(dir, "out");
            MemoryStream jpeg = new MemoryStream();
            new Bitmap(7, 5).Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] jbig2 = { 0, 0, 0, 0, 0x30, 0, 1, 2, 3 };
            // The first image has no filter and no color space: its one byte holds the eight 1-bit
            // pixels of its 8×1 row.
            Pdf.Write(pdf, "<< /Type /Pages /Kids [] /Count 0 >>",
                Pdf.Image(null, 8, 1, null, 1, new byte[] { 0x0F }),
                Pdf.Image("/DCTDecode", 7, 5, "/DeviceRGB", 8, jpeg.ToArray()),
                Pdf.Image("/JBIG2Decode", 8, 8, "/DeviceGray", 1, jbig2));

            Extract(pdf, output);

            // A single message box is expected, and it counts all three images, including the one
            // written without a filter.
            Assert.Equal(new[] { "Processed 3 images" }, shown);
            // Image.FromFile keeps the file locked until disposed; using releases it so Dispose
            // can delete the folder.
            using (Image img = Image.FromFile(Path.Combine(output, "1.jpg")))
                Assert.Equal(new Size(7, 5), img.Size);
            byte[] header = { 0x97, 0x4A, 0x42, 0x32, 0x0D, 0x0A, 0x1A, 0x0A, 0x03 };
            // The .jb2 file must be this fixed header followed by the stream bytes unchanged.
            Assert.Equal(header.Concat(jbig2), File.ReadAllBytes(Path.Combine(output, "2.jb2")));
        }

        [Fact]
        public void ExtractWritesFlateImagesAsPngAndGifAndAStencilMaskWithoutColorSpace()
        {
            string pdf = Path.Combine(dir, "in.pdf");
            // 18 bytes are 3×2 pixels of three components each; grey has one byte for each of the
            // 6 pixels.
            byte[] rgb = { 255, 0, 0, 0, 255, 0, 0, 0, 255, 10, 20, 30, 40, 50, 60, 70, 80, 90 };
            byte[] grey = { 0, 100, 200, 50, 150, 250 };
            // At 1 bit per pixel, each 10-pixel row rounds up to 2 bytes, so there are 4 bytes for
            // 2 rows.
            byte[] bits = { 0xA0, 0x40, 0x5F, 0xC0 };
            Pdf.Write(pdf, "<< /Type /Pages /Kids [] /Count 0 >>",
                Pdf.Image("/FlateDecode", 3, 2, "/DeviceRGB", 8, Pdf.Flate(rgb)),
                Pdf.Image("/FlateDecode", 3, 2, "/DeviceGray", 8, Pdf.Flate(grey)),
                Pdf.Image("/FlateDecode", 10, 2, null, 1, Pdf.Flate(bits)));

            // The existing temp folder is used as the destination here.
            Extract(pdf, dir);

            Assert.Equal(new[] { "Processed 3 images" }, shown);
            using (Bitmap png = new Bitmap(Path.Combine(dir, "0.png")))
                for (int i = 0; i < 6; i++)
                    Assert.Equal(Color.FromArgb(rgb[3 * i], rgb[3 * i + 1], rgb[3 * i + 2]).ToArgb(), png.GetPixel(i % 3, i / 3).ToArgb());
            using (Bitmap png = new Bitmap(Path.Combine(dir, "1.png")))
                for (int i = 0; i < 6; i++)
                    Assert.Equal(Color.FromArgb(grey[i], grey[i], grey[i]).ToArgb(), png.GetPixel(i % 3, i / 3).ToArgb());
            using (Bitmap gif = new Bitmap(Path.Combine(dir, "2.gif")))
            {
                Assert.Equal(new Size(10, 2), gif.Size);
                for (int i = 0; i < 20; i++)
                {
                    // Bits run from the top bit of each byte. For i=11 (row 1, column 1) the byte
                    // is 2*1+0, which holds 0x5F, and the mask is 0x40; the bit is set, so the
                    // pixel must be white. For i=12 the mask is 0x20, the bit is clear, and the
                    // pixel is black.
                    bool white = (bits[2 * (i / 10) + (i % 10) / 8] & (0x80 >> (i % 10 % 8))) != 0;
                    Assert.Equal(white ? Color.White.ToArgb() : Color.Black.ToArgb(), gif.GetPixel(i % 10, i / 10).ToArgb());
                }
            }
        }

        [Fact]
        public void ExtractWithAnEmptyFieldAsksForItAndExtractsNothing()
        {
            string pdf = Path.Combine(dir, "in.pdf"), output = Path.Combine(dir, "out");
            // The source file exists, so only the empty field can stop the extraction.
            File.WriteAllText(pdf, "%PDF-1.4");
            Extract("", output);
            Extract(pdf, "");
            Assert.Equal(new[] { "Please choose a source PDF to extract images from.", "Please choose a destination folder to save extracted images to." }, shown);
            Assert.False(Directory.Exists(output));
        }

        [Fact]
        public void ExtractFromAFileThatIsNotAPdfSaysSoAndWritesNothing()
        {
            string pdf = Path.Combine(dir, "in.pdf"), output = Path.Combine(dir, "out");
            File.WriteAllText(pdf, "not a PDF");
            Extract(pdf, output);
            Assert.Equal(new[] { "Error reading the PDF document.", "Processed 0 images" }, shown);
            // GetFileSystemEntries throws for a missing folder, so this also requires the output
            // folder to have been created.
            Assert.Empty(Directory.GetFileSystemEntries(output));
        }

        [Fact]
        public void ViewFilesHandsTheFolderToXdgOpenOnlyWhenChecked()
        {
            // A space in the folder name checks that the folder reaches xdg-open as one argument,
            // the script's $1.
            string pdf = Path.Combine(dir, "in.pdf"), output = Path.Combine(dir, "view folder");
            File.WriteAllText(pdf, "not a PDF");
            Field<CheckBox>("chkOpenFolderAfterConversion").Checked = false;
            Extract(pdf, output);
            Field<CheckBox>("chkOpenFolderAfterConversion").Checked = true;
            Extract(pdf, output);
            // xdg-open runs as a separate process, so this polls for up to 50 × 100 ms for its
            // line.
            for (int wait = 0; wait < 50 && !(File.Exists(xdgOpenLog) && File.ReadAllLines(xdgOpenLog).Contains(output)); wait++)
                System.Threading.Thread.Sleep(100);
            // Exactly one matching line must exist, so the run with the box unchecked must not
            // have opened the folder.
            Assert.Single(File.ReadAllLines(xdgOpenLog), output);
        }

        [Fact]
        public void GhostscriptRendersEveryPageAndShowsItsOutput()
        {
            string pdf = Path.Combine(dir, "in.pdf");
            // Two page objects, 3 and 4, share one dictionary: a 100×100 media box with no
            // content.
            byte[] page = Pdf.Ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 100 100] >>");
            Pdf.Write(pdf, "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>", page, page);
            Field<CheckBox>("chkUseGhostscript").Checked = true;

            Extract(pdf, dir);

            Assert.True(File.Exists(Path.Combine(dir, "page1.jpg")));
            Assert.True(File.Exists(Path.Combine(dir, "page2.jpg")));
            // Exactly one output window must be open; closing it leaves later tests with only
            // their own form.
            Form view = Application.OpenForms.OfType<frmViewOutput>().Single();
            Assert.Contains("Page 2", view.Controls["txtOutput"].Text);
            view.Close();
        }

        [Fact]
        public void StartOpensTheWindowAndExitClosesIt()
        {
            string title = null;
            bool closed = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Stopping at once makes the handler run only one time.
                timer.Stop();
                // The newest window other than the test's form is the one Main just created.
                Form main = Application.OpenForms.Cast<Form>().Last(f => f != form);
                title = main.Text;
                ((Button)main.Controls["btnCloseApp"]).PerformClick();
                closed = !Application.OpenForms.Cast<Form>().Contains(main);
                // If the button left the window open, closing it here ends Application.Run so the
                // test fails instead of hanging.
                if (!closed)
                    main.Close();
            };
            timer.Start();
            // Main blocks in Application.Run; the timer fires inside that loop.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("PDF Image Extractor", title);
            Assert.True(closed);
        }

        [Fact]
        public void BrowseFillsTheSourceAndDestinationFields()
        {
            string pdf = Path.Combine(dir, "in.pdf");
            File.WriteAllText(pdf, "%PDF-1.4");
            // The dialogs are preset so that accepting them through Click yields known paths.
            Field<OpenFileDialog>("openFileDialog").FileName = pdf;
            Field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = dir;
            Click("fileBrowse", true);
            Click("folderBrowse", true);
            Assert.Equal(pdf, Field<TextBox>("txtPDFSource").Text);
            Assert.Equal(dir, Field<TextBox>("txtDestinationFolder").Text);
        }
    }
}
