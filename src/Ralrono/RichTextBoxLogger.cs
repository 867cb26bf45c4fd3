/*
 * Writes timestamped lines to a RichTextBox, coloring each by a status code and prefixing it by a
 * direction code, then scrolls to the end.
 */
using System;
using System.Windows.Forms;

namespace Ralrono
{
    public class RichTextBoxLogger
    {
        /// <summary>
        /// Status codes passed to TextOut: RES blue, ERR red, INF black, DONE green, DBG gray.
        /// </summary>
        public const int RES = 0, ERR = 1, INF = 2, DONE = 3, DBG = 4;
        /// <summary>
        /// Direction codes: IN gives "&lt;&lt;", OUT gives "&gt;&gt;", NO gives a space.
        /// </summary>
        public const int IN = 0, OUT = 1, NO = 2;

        public RichTextBoxLogger(RichTextBox window)
        {
            this._logWindow = window;
        }

        /// <summary>
        /// SelectionColor is set before AppendText so the appended text takes that color. An
        /// unknown status leaves the previous color, and an unknown direction leaves the prefix
        /// empty. Nothing is written once the control is disposed.
        /// </summary>
        public void TextOut(int direction, string msg, int status)
        {
            if (!_logWindow.IsDisposed)
            {
                switch (status)
                {
                    case RES:
                        _logWindow.SelectionColor = System.Drawing.Color.Blue;
                        break;
                    case ERR:
                        _logWindow.SelectionColor = System.Drawing.Color.Red;
                        break;
                    case INF:
                        _logWindow.SelectionColor = System.Drawing.Color.Black;
                        break;
                    case DONE:
                        _logWindow.SelectionColor = System.Drawing.Color.Green;
                        break;
                    case DBG:
                        _logWindow.SelectionColor = System.Drawing.Color.Gray;
                        break;
                }
                string strdir = "";
                switch (direction)
                {
                    case IN:
                        strdir = "<<";
                        break;
                    case OUT:
                        strdir = ">>";
                        break;
                    case NO:
                        strdir = " ";
                        break;
                }

                _logWindow.AppendText(strdir + " [" +
                    DateTime.Now.ToLongTimeString() +
                    "] " + msg + "\n");
                // Moves the caret to the end so ScrollToCaret shows the newest line.
                _logWindow.SelectionStart = _logWindow.TextLength;
                _logWindow.ScrollToCaret();
            } 
        }

        public void Clear()
        {
            _logWindow.Clear();
        }
        #region private members
        private RichTextBox _logWindow;
        #endregion
    }
}
