/*
 * Reads an Intel HEX file into a list of address/byte pairs. Only data (00), end-of-file (01) and
 * extended linear address (04) records are acted on, and other record types are skipped.
 * MaskMaxAddr is valid only after ReadMaskFromHex has returned a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralrono
{
    /// <summary>
    /// Holds one byte value and its absolute address. The parameterless constructor gives address 0
    /// and value 0.
    /// </summary>
    class MaskByte
    {
        public MaskByte(uint addr, byte val)
        {
            _mAddr = addr;
            _mValue = val;
        }

        public MaskByte()
            : this(0, 0)
        {
        }

        public void SetAddr(uint addr)
        {
            _mAddr = addr;
        }

        public uint GetAddr()
        {
            return _mAddr;
        }

        public void SetValue(byte value)
        {
            _mValue = value;
        }

        public byte GetValue()
        {
            return _mValue;
        }

        private uint _mAddr;
        private byte _mValue;
    }

    class HexAdaptor
    {
        public HexAdaptor(string filename)
        {
            _pathToHex = filename;
        }

        /// <summary>
        /// The file is opened with FileMode.Open, so a missing file raises FileNotFoundException,
        /// an IOException. That returns false, which leads to an empty result.
        /// </summary>
        private bool FileOpen()
        {
            try
            {
                _hexFile = new FileStream(_pathToHex, FileMode.Open);
            }
            catch (IOException)
            {

                return false;

            }
            return true;
        }

        public uint MaskMaxAddr
        {
            get { return _maskMaxAddr; }
        }

        /// <summary>
        /// Returns an empty list unless an end-of-file record (type 01) was seen. Any line that
        /// does not start with ':', or is a short or malformed record, discards everything read
        /// so far.
        /// </summary>
        public List<MaskByte> ReadMaskFromHex()
        {
            bool EOF_flag = false;
            List<MaskByte> Mask = new List<MaskByte>();
            if (FileOpen())
            {
                StreamReader sr = new StreamReader(_hexFile);
                string tmpstr;
                uint uBaseLinearAddr = 0;
                try
                {
                    while ((tmpstr = sr.ReadLine()) != null)
                    {
                        if (tmpstr.Length == 0 || tmpstr[0] != ':')
                        {
                            Mask.Clear();
                            sr.Close();
                            break;
                        }

                        // Record layout after ':' is two hex digits of length at 1, four of offset
                        // at 3, two of type at 7, and data from 9. A line shorter than 9
                        // characters throws ArgumentOutOfRangeException here.
                        string bytes = tmpstr.Substring(7, 2);
                        byte ihex_record_type = Byte.Parse(bytes, System.Globalization.NumberStyles.HexNumber);

                        bytes = tmpstr.Substring(1, 2);
                        byte LEN = Byte.Parse(bytes,
                            System.Globalization.NumberStyles.HexNumber);
                        bytes = tmpstr.Substring(3, 4);
                        UInt16 OFFSET = UInt16.Parse(bytes,
                            System.Globalization.NumberStyles.HexNumber);

                        switch (ihex_record_type)
                        {
                            case 0x04:
                                bytes = tmpstr.Substring(9, LEN * 2);
                                uBaseLinearAddr = UInt32.Parse(bytes,
                                    System.Globalization.NumberStyles.HexNumber);

                                // The 16-bit data becomes the upper half of later addresses: data
                                // "0800" gives 0x0800 << 16 = 0x08000000.
                                uBaseLinearAddr = uBaseLinearAddr << 16;
                                break;
                            case 0x00:
                                bytes = tmpstr.Substring(9, LEN * 2);

                                for (int i = 0; i < LEN; i++)
                                {
                                    string databyte = bytes.Substring(i * 2, 2);
                                    // Absolute address is the record offset plus the current base
                                    // plus the position in the record. With offset 0x0010, base
                                    // 0x08000000 and i = 2, the address is 0x08000012.
                                    Mask.Add(new MaskByte(OFFSET + uBaseLinearAddr + (uint)i,
                                        Byte.Parse(databyte, System.Globalization.NumberStyles.HexNumber)));

                                }

                                break;
                            case 0x01:
                                EOF_flag = true;
                                break;
                        }//Switch
                    }//while
                }
                catch (IOException)
                {

                }
                catch (Exception e) when (e is FormatException || e is OverflowException
                    || e is ArgumentOutOfRangeException)
                {
                    Mask.Clear();
                }
                sr.Close();
            }
            if (!EOF_flag)
                Mask.Clear();

            if (Mask.Count > 0)
                _maskMaxAddr = Mask[Mask.Count - 1].GetAddr();
            return Mask;
        }

        private string _pathToHex;
        private FileStream _hexFile;
        private uint _maskMaxAddr;
    }
}
