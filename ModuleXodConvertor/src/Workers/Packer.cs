/*
 * Compresses every texture listed in a file.xod XML document to JPEG and packs the textures with
 * the XML into one output file. It makes three passes over the same Data/Level/File nodes in
 * document order. The first pass compresses each image into a "cmp" subfolder that mirrors the
 * numbered level folders. The second writes each compressed size into a "size" attribute and saves
 * the XML. The third concatenates the compressed images into a temporary file. The output holds a
 * marker byte, the XML length, the transformed XML bytes and then the concatenated image data.
 */
using System;
using System.Text;
using System.Xml;
using ValvaTo.Tools;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace ModuleXodConvertor.Workers
{
    public class Packer : AbstractWorker
    {
        /// <summary>
        /// Folder holding file.xod and one subfolder per Level, named by the level's zero-based
        /// position, containing the source images.
        /// </summary>
        private string m_inputFolder;
        /// <summary>
        /// Receives the compressed copies, in the same numbered layout, plus the temporary pack
        /// file.
        /// </summary>
        private string m_inputFolderKomp;
        private string m_outputFile;

        /// <summary>
        /// Passed to the JPEG encoder as the Encoder.Quality parameter.
        /// </summary>
        private long m_quality;
        /// <summary>
        /// Built by SaveCompressedImage on its first call and reused for every later image.
        /// </summary>
        private ImageCodecInfo m_iciJpegCodec;
        private EncoderParameters m_epParameters;

        /// <summary>
        /// The cmp folder is created here, so constructing a Packer touches the disk even if
        /// RunInner never runs.
        /// </summary>
        public Packer(string inputFolder, string outputFile, long quality)
        {
            m_inputFolder = inputFolder;
            m_inputFolderKomp = Path.Combine(m_inputFolder, "cmp");
            if (!Directory.Exists(m_inputFolderKomp))
            {
                Directory.CreateDirectory(m_inputFolderKomp);
            }

            m_outputFile = outputFile;

            m_quality = quality;
        }

        public override void RunInner()
        {
            string inputFile = Path.Combine(m_inputFolder, "file.xod");

            XmlDocument doc = new XmlDocument();
            doc.Load(inputFile);

            // The total is only used for progress; for example, levels with 3 and 5 files give 8,
            // so the fourth image reports 3 / 8 * 100 = 37.
            int count = 0;
            foreach (XmlNode levelNode in doc.SelectNodes("//Data/Level"))
            {
                count += levelNode.SelectNodes("File").Count;
            }

            // z is the level index that names the subfolder, and i counts files across all levels.
            int z = 0;
            int i = 0;

            // kompresni textur do jpg
            foreach (XmlNode levelNode in doc.SelectNodes("//Data/Level"))
            {
                foreach (XmlNode fileNode in levelNode.SelectNodes("File"))
                {
                    string name = fileNode.Attributes["name"].Value;
                    string file = Tools.PathCombine(m_inputFolder, z.ToString(), name);
                    string fileKomp = Tools.PathCombine(m_inputFolderKomp, z.ToString(), name);

                    ReportProgress((int)(i / (double)count * 100), "Komprese souborů...");

                    if (!Directory.Exists(Tools.PathCombine(m_inputFolderKomp, z.ToString())))
                    {
                        Directory.CreateDirectory(Tools.PathCombine(m_inputFolderKomp, z.ToString()));
                    }
                    
                    // The using block disposes the bitmap, which releases the lock Image.FromFile
                    // holds on the source file.
                    using (Bitmap image = Image.FromFile(file) as Bitmap)
                    {
                        SaveCompressedImage(image, fileKomp);
                    }

                    i++;
                }
                z++;
            }

            // This pass must visit nodes in the same order as the first so that z rebuilds the
            // same paths.
            z = 0;
            i = 0;
            // do xod se zaintabuji velikosti kompresovaneho textury
            foreach (XmlNode levelNode in doc.SelectNodes("//Data/Level"))
            {
                foreach (XmlNode fileNode in levelNode.SelectNodes("File"))
                {
                    string name = fileNode.Attributes["name"].Value;
                    string fileKomp = Tools.PathCombine(m_inputFolderKomp, z.ToString(), name);
                    FileInfo info = new FileInfo(fileKomp);

                    // An existing size attribute is reused, so repeated runs do not add
                    // duplicates; the value is written with invariant formatting.
                    XmlNode sizeAttribNode = fileNode.Attributes["size"];
                    if (sizeAttribNode == null)
                    {
                        sizeAttribNode = doc.CreateNode(XmlNodeType.Attribute, "size", "");
                        fileNode.Attributes.Append(sizeAttribNode as XmlAttribute);
                    }
                    sizeAttribNode.Value = info.Length.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);


                    i++;
                }
                z++;
            }
            // The XML is saved before packing because the output section reads file.xod back from
            // disk.
            doc.Save(inputFile);

            // zabalim vsechny textury filu do jednoho souboru
            int size = 0;
            string tmpFile = Path.Combine(m_inputFolderKomp, "file.tmp");
            using (FileStream fs = File.Create(tmpFile))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                z = 0;
                foreach (XmlNode levelNode in doc.SelectNodes("//Data/Level"))
                {
                    foreach (XmlNode fileNode in levelNode.SelectNodes("File"))
                    {
                        string name = fileNode.Attributes["name"].Value;
                        string fileKomp = Tools.PathCombine(m_inputFolderKomp, z.ToString(), name);

                        byte[] buff = File.ReadAllBytes(fileKomp);
                        // Images are written back to back with no separator or length prefix; only
                        // the size attributes mark where each one ends.
                        bw.Write(buff);

                        size++;
                        ReportProgress((int)(size / (double)i * 100), "Příprava souborů...");
                    }
                    
                    z++;
                }
            }


            // a soubor spolu se vsemi texturami zabalim jako xod2
            using (FileStream fs = File.Create(m_outputFile))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                // Marker byte at the start of the output.
                bw.Write((byte)2);

                // sekce xod.xml
                string completeXodF = Tools.PathCombine(m_inputFolder, "file.xod");
                FileInfo infoF = new FileInfo(completeXodF);
                // The length comes from the saved XML file and is written before the XML bytes.
                bw.Write((int)infoF.Length);
                byte[] buff = File.ReadAllBytes(completeXodF);

                byte[] data = VeldaZa.Tools.XorEncryptor.EncryptorDecryptor.EncryptDecrypt(buff, "xodconvertor"); 

                bw.Write(data);

                // sekce filu
                string tmpF = Tools.PathCombine(m_inputFolderKomp, "file.tmp");
                using (FileStream fsf = new FileStream(tmpF, FileMode.Open))
                using (BinaryReader br = new BinaryReader(fsf))
                {
                    // Copies in 4096-byte chunks; ReadBytes returns an empty array at end of
                    // stream, which ends the loop.
                    buff = br.ReadBytes(4096);
                    while (buff.Length > 0)
                    {
                        bw.Write(buff);
                        buff = br.ReadBytes(4096);
                        ReportProgress((int)(br.BaseStream.Position / (double)fsf.Length * 100), "Zápis dat...");
                    }
                }
                // Runs after the reader's using block has closed the temporary file.
                File.Delete(tmpF);
            }
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        private bool SaveCompressedImage(Bitmap image, string path)
        {
            if (m_iciJpegCodec == null)
            {
                m_epParameters = new EncoderParameters(1);
                m_epParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, m_quality);

                foreach (ImageCodecInfo ici in ImageCodecInfo.GetImageEncoders())
                {
                    if (ici.MimeType == "image/jpeg")
                    {
                        m_iciJpegCodec = ici;
                        break;
                    }
                }
            }

            image.Save(path, m_iciJpegCodec, m_epParameters);

            return true;
        }
    }
}
