/*
 * Extracts images from a chosen PDF into a chosen folder. The extract button either hands the job
 * to an external Ghostscript script or walks every object in the PDF with iTextSharp and saves
 * each image stream as a file named by a running counter. JPEG data is saved as it is, JBIG2 data
 * gets a fixed header, and Flate data is decoded into a GDI+ bitmap. Both paths end in
 * ShowOutputFolder, which opens the destination folder when its checkbox is ticked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace BelroVio
{
    public partial class Form1 : Form
    {

        #region "Initialise and locate files"

        public Form1()
        {
            InitializeComponent();
        }

        private void fileBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtPDFSource.Text = openFileDialog.FileName;
            }
        }

        private void folderBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtDestinationFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }
        #endregion

        private void btnExtractImages_Click(object sender, EventArgs e)
        {
            string SourceFile = txtPDFSource.Text.Trim();
            string DestinationFolder = txtDestinationFolder.Text.Trim();

            // An empty path shows a prompt, opens the matching browse dialog and returns. The user
            // must then press Extract again.
            if (SourceFile == "")
            {
                MessageBox.Show("Please choose a source PDF to extract images from.");
                fileBrowse_Click(this,null);
                return;
            }

            if (DestinationFolder == "")
            {
                MessageBox.Show("Please choose a destination folder to save extracted images to.");
                folderBrowse_Click(this,null);
                return;
            }


            if (!Directory.Exists(DestinationFolder))
            {
                Directory.CreateDirectory(DestinationFolder);
            }

            //use ghostscript or itextsharp - strip images from pdf
            if (chkUseGhostscript.Checked)
            {
                ExtractUsingGhostscript(SourceFile, DestinationFolder);
                return;
            }

            //Maintain object counter
            int n = 0;
            byte[] content;

            try
            {

                RandomAccessFileOrArray raf = new RandomAccessFileOrArray(SourceFile);
                PdfReader pdfReader = new PdfReader(raf, null);

                progressExtracting.Visible = true;
                // Value is set to index + 1 inside the loop, so it runs from 1 up to XrefSize and
                // never goes past Maximum.
                progressExtracting.Maximum = pdfReader.XrefSize;

                //Get reference of PDF object collection
                for (int pdfObjectIndex = 0; pdfObjectIndex < pdfReader.XrefSize; ++pdfObjectIndex)
                {
                    progressExtracting.Value = pdfObjectIndex + 1;

                    PdfObject pdfObject = pdfReader.GetPdfObject(pdfObjectIndex);
                    // Free or missing xref slots give null. Only streams can hold image data.
                    if ((pdfObject == null || !pdfObject.IsStream()))
                        continue;

                    PdfStream stream = (PdfStream)pdfObject;
                    PdfObject subType = stream.Get(PdfName.Subtype);


                    // Both names are compared as strings, so only streams whose /Subtype renders
                    // as "/Image" go on.
                    if ((subType == null || subType.ToString() != PdfName.Image.ToString()))
                        continue;

                    // The raw bytes are still encoded. The DCT and JBIG2 cases write them
                    // unchanged, and the Flate case fetches decoded bytes separately.
                    content = PdfReader.GetStreamBytesRaw((PrStream)stream);
                    if (content == null)
                        continue;


                    // Each key becomes null when absent. A missing Filter matches no case and
                    // writes nothing.
                    string type = stream.Get(PdfName.Filter)?.ToString();
                    string width = stream.Get(PdfName.Width)?.ToString();
                    string height = stream.Get(PdfName.Height)?.ToString();
                    string bpc = stream.Get(PdfName.Bitspercomponent)?.ToString();
                    string colorspace = stream.Get(PdfName.Colorspace)?.ToString();
                    // If saving one image throws, that image is skipped and n is not advanced, so
                    // the next image takes its number. A filter with no case still reaches n++, so
                    // it is counted without a file.
                    try
                    {
                        switch (type)
                        {
                            case "/DCTDecode":
                                MemoryStream ms = new MemoryStream(content);
                                System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                                img.Save(Path.Combine(DestinationFolder, n + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;
                            case "/JBIG2Decode":
                                byte[] JB2Header = new byte[]{0x97, 0x4A, 0x42, 0x32, 0x0D, 0x0A, 0x1A, 0x0A, 0x03};
                                BinaryWriter writer = null;
                                FileStream fs = null;


                                // The fixed header bytes go first, followed by the embedded stream
                                // data, into n.jb2.
                                fs = new FileStream(Path.Combine(DestinationFolder, n + ".jb2"), FileMode.Create, FileAccess.ReadWrite);
                                writer = new BinaryWriter(fs);

                                writer.Write(JB2Header);
                                writer.Write(content);
                                writer.Close();
                                break;
                            case "/FlateDecode":
                                System.Drawing.Imaging.ImageFormat mFormat = System.Drawing.Imaging.ImageFormat.Png;
                                int iWidth = int.Parse(width);
                                int iHeight = int.Parse(height);
                                int iBPC = int.Parse(bpc);

                                // The output format defaults to PNG. A 1 gives GIF, and other
                                // values keep PNG. The extension comes from the format name, so 1
                                // bpc saves as "n.gif".
                                switch (iBPC)
                                {
                                    case 1:
                                       mFormat = System.Drawing.Imaging.ImageFormat.Gif;
                                       break;
                                    case 8:
                                       mFormat = System.Drawing.Imaging.ImageFormat.Png;
                                       break;
                                    case 24:
                                       break;
                                }

                                // GetStreamBytes applies the stream filters, so pixels holds the
                                // unpacked samples.
                                byte[] pixels = PdfReader.GetStreamBytes((PrStream)stream);
                                // Pixel format: 1 bpc becomes 1bpp indexed. Otherwise /DeviceRGB
                                // becomes 24bpp RGB, which assumes 8 bits per channel. Anything
                                // else becomes 8bpp indexed, which gets a grey palette below.
                                System.Drawing.Imaging.PixelFormat pFormat = iBPC == 1 ? System.Drawing.Imaging.PixelFormat.Format1bppIndexed
                                    : colorspace == "/DeviceRGB" ? System.Drawing.Imaging.PixelFormat.Format24bppRgb : System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(iWidth, iHeight, pFormat);
                                if (pFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                                {
                                    System.Drawing.Imaging.ColorPalette grey = bmp.Palette;
                                    // Entry i becomes the grey (i,i,i), so each sample byte is
                                    // drawn as that brightness.
                                    for (int i = 0; i < 256; i++)
                                        grey.Entries[i] = System.Drawing.Color.FromArgb(i, i, i);
                                    bmp.Palette = grey;
                                }
                                // PDF stores samples in red, green, blue order, so the loop swaps
                                // the first and third byte of each triple. It stops before a
                                // trailing partial triple.
                                if (pFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                                {
                                    //bitmap holds blue, green, red
                                    for (int i = 0; i + 2 < pixels.Length; i += 3)
                                    {
                                        byte red = pixels[i];
                                        pixels[i] = pixels[i + 2];
                                        pixels[i + 2] = red;
                                    }
                                }

                                //PDF rows are packed to whole bytes, bitmap rows are padded to the stride
                                int rowBytes = (iWidth * System.Drawing.Image.GetPixelFormatSize(pFormat) + 7) / 8;
                                System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new System.Drawing.Rectangle(0, 0, iWidth, iHeight), System.Drawing.Imaging.ImageLockMode.WriteOnly, pFormat);
                                // Each row is copied on its own, because Stride can be larger than
                                // rowBytes. For example, a 5-pixel 24bpp row has rowBytes
                                // (5*24+7)/8 = 15, while Stride is rounded up to 16. A 10-pixel
                                // 1bpp row has rowBytes (10+7)/8 = 2.
                                for (int row = 0; row < iHeight; row++)
                                    System.Runtime.InteropServices.Marshal.Copy(pixels, row * rowBytes, bmpData.Scan0 + row * bmpData.Stride, rowBytes);
                                bmp.UnlockBits(bmpData);
                                // The encoder is looked up to match mFormat, so the bytes written
                                // agree with the extension.
                                bmp.Save(Path.Combine(DestinationFolder, n + "." + mFormat.ToString().ToLower()), GetImageEncoder(mFormat), null);
                                break;
                        }
                        n++;
                    }
                    catch
                    {
                    }
                }

            }
          catch
          {
                MessageBox.Show("Error reading the PDF document.");
          }

            // This message and the folder opening also follow a read error caught above.
            MessageBox.Show("Processed " + n + " images");
            ShowOutputFolder();
        }



        /// <summary>
        /// Runs gsconvert.bat with the destination folder and the source PDF as two quoted
        /// arguments, in that order. The script's standard output is captured and shown afterwards.
        /// </summary>
        public void ExtractUsingGhostscript(string sourcePDF, string destFolder)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            string txtOut = "";

            try
            {
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;

                p.StartInfo.FileName = "gsconvert.bat";
                p.StartInfo.Arguments = "\"" + destFolder + "\" \"" + sourcePDF + "\"";

                p.Start();
                // Standard output is read to its end before WaitForExit, so the wait cannot stall
                // on a full output pipe.
                txtOut = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

            }
            catch
            {
                MessageBox.Show("Error running script. Please check discussions at www.pdfextractor.example for possible solution");
            }

            // The folder and the output window open even when the script failed to start. In that
            // case txtOut is still empty.
            ShowOutputFolder();

            frmViewOutput fview = new frmViewOutput(txtOut);
            fview.Show();
        }

        /// <summary>
        /// Returns the installed GDI+ encoder whose FormatID equals the format's Guid, or null when
        /// List.Find finds none.
        /// </summary>
        public static System.Drawing.Imaging.ImageCodecInfo GetImageEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Collections.Generic.List<System.Drawing.Imaging.ImageCodecInfo> codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders().ToList();
            return codecs.Find(delegate(System.Drawing.Imaging.ImageCodecInfo codec) { return codec.FormatID == format.Guid; });
        }

        
        /// <summary>
        /// Runs after both extraction paths. On Unix the folder is opened with xdg-open and a
        /// quoted path. Elsewhere the folder path itself is passed to Process.Start.
        /// </summary>
        public void ShowOutputFolder()
        {
            if (chkOpenFolderAfterConversion.Checked==true)
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + txtDestinationFolder.Text + "\"");
                else
                    System.Diagnostics.Process.Start(txtDestinationFolder.Text);
            }
        }

        private void btnCloseApp_Click(object sender, EventArgs e)
        {
            // Ends the message loop for the whole application, not just this form.
            Application.Exit();
        }

    }
}
