using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralrono;

namespace Fenbevel
{
    public partial class frmMain : Form
    {
        public frmMain(bool debugSession)
        {
            InitializeComponent();
            Text = Properties.Settings.Default.ProgName;
            _logger = new RichTextBoxLogger(logRichTextBox);

            // ItemAdded is raised without a null check, so it is subscribed before any add.
            _recentFiles = new RecentFilesProcessor(Properties.Settings.Default.ProgName, "RecentFiles");
            _recentFiles.ItemAdded += FillRecentMenu;
            FillRecentMenu(_recentFiles.GetAllItems());

            _programmator.Message += Programmator_Message;
            if (debugSession)
                _programmator.DebugMessage += Programmator_DebugMessage;
            _programmator.Connect();
        }

        /// <summary>
        /// Reads an Intel HEX file into the image. A file that gives no bytes leaves the image
        /// and the recent list as they were.
        /// </summary>
        internal void OpenHexFile(string path)
        {
            var hex = new HexAdaptor(path);
            List<MaskByte> mask = hex.ReadMaskFromHex();
            if (mask.Count == 0)
            {
                _logger.TextOut(RichTextBoxLogger.NO, "Файл не прочитан как Intel HEX: " + path,
                    RichTextBoxLogger.ERR);
                return;
            }
            _mask = mask;
            _logger.TextOut(RichTextBoxLogger.NO, String.Format(
                "Файл загружен: {0}, {1} байт, последний адрес 0x{2:X8}", path, mask.Count, hex.MaskMaxAddr),
                RichTextBoxLogger.DONE);
            _recentFiles.AddNewItem(path);
        }

        private void FillRecentMenu(List<string> items)
        {
            recentMenuItem.DropDownItems.Clear();
            foreach (string item in items)
            {
                recentMenuItem.DropDownItems.Add(item, null, (s, e) => OpenHexFile(item));
            }
        }

        private void Programmator_Message(MessageEventParams p)
        {
            string code = p.Code.ToString();
            int status = RichTextBoxLogger.ERR;
            if (p.Code == MessageEventParams.Codes.PROGRAMMATOR_DETECTED || code.EndsWith("_DONE"))
                status = RichTextBoxLogger.DONE;
            else if (code.EndsWith("_START") || p.Code == MessageEventParams.Codes.START_BREAK)
                status = RichTextBoxLogger.INF;
            _logger.TextOut(RichTextBoxLogger.IN, p.GetMessage(), status);

            if (p.RCVD_BYTES != null)
            {
                for (int i = 0; i < p.RCVD_BYTES.Length; i += 16)
                {
                    string line = BitConverter.ToString(p.RCVD_BYTES, i, Math.Min(16, p.RCVD_BYTES.Length - i));
                    _logger.TextOut(RichTextBoxLogger.IN, String.Format("{0:X4}: {1}", i, line.Replace('-', ' ')),
                        RichTextBoxLogger.RES);
                }
            }
            if (p.verifyList != null)
            {
                foreach (VerifyError err in p.verifyList)
                {
                    _logger.TextOut(RichTextBoxLogger.IN, String.Format("0x{0:X8}: записано 0x{1:X2}, прочитано 0x{2:X2}",
                        err.Addr, err.Expected, err.Actual), RichTextBoxLogger.ERR);
                }
            }
        }

        private void Programmator_DebugMessage(object sender, DebugMessageParam p)
        {
            _logger.TextOut(RichTextBoxLogger.NO, p.SourceClass + ": " + p.Message, RichTextBoxLogger.DBG);
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Intel HEX (*.hex)|*.hex|Все файлы (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenHexFile(dialog.FileName);
            }
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void readMenuItem_Click(object sender, EventArgs e)
        {
            _programmator.Read();
        }

        private void writeMenuItem_Click(object sender, EventArgs e)
        {
            _programmator.Write(_mask);
        }

        private void eraseMenuItem_Click(object sender, EventArgs e)
        {
            _programmator.Erase();
        }

        private void verifyMenuItem_Click(object sender, EventArgs e)
        {
            _programmator.Verify(_mask);
        }

        private void breakMenuItem_Click(object sender, EventArgs e)
        {
            _programmator.Break();
        }

        private void clearMenuItem_Click(object sender, EventArgs e)
        {
            _logger.Clear();
        }

        #region Fields

        private RichTextBoxLogger _logger;
        private RecentFilesProcessor _recentFiles;
        private Programmator _programmator = new Programmator();
        private List<MaskByte> _mask = new List<MaskByte>();
        #endregion
    }
}
