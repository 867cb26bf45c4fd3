// Stand-in for the USB programmer and the chip in its socket, which this machine lacks. It keeps
// a chip of CHIP_SIZE bytes in memory and answers each action with the programmer's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using Ralrono;

namespace Fenbevel
{
    class Programmator
    {
        private const int CHIP_SIZE = 256;

        public event Action<MessageEventParams> Message;
        public event EventHandler<DebugMessageParam> DebugMessage;

        public void Connect()
        {
            Debug("Connect");
            Send(new MessageEventParams(MessageEventParams.Codes.PROGRAMMATOR_DETECTED));
        }

        public void Write(List<MaskByte> mask)
        {
            Debug("Write: " + mask.Count + " bytes");
            Send(new MessageEventParams(MessageEventParams.Codes.IC_WRITTING_START));
            foreach (MaskByte b in mask)
            {
                if (b.GetAddr() >= CHIP_SIZE)
                {
                    Send(new MessageEventParams(MessageEventParams.Codes.IC_WRITTING_FAIL));
                    return;
                }
                _chip[b.GetAddr()] = b.GetValue();
            }
            Send(new MessageEventParams(MessageEventParams.Codes.IC_WRITTING_DONE));
        }

        public void Verify(List<MaskByte> mask)
        {
            Debug("Verify: " + mask.Count + " bytes");
            Send(new MessageEventParams(MessageEventParams.Codes.IC_VERIFY_START));
            var errors = new List<VerifyError>();
            foreach (MaskByte b in mask)
            {
                byte actual = b.GetAddr() < CHIP_SIZE ? _chip[b.GetAddr()] : (byte)0xFF;
                if (actual != b.GetValue())
                {
                    errors.Add(new VerifyError(b.GetAddr(), b.GetValue(), actual));
                }
            }
            if (errors.Count > 0)
                Send(new MessageEventParams(MessageEventParams.Codes.IC_VERIFY_FAIL, errors));
            else
                Send(new MessageEventParams(MessageEventParams.Codes.IC_VERIFY_DONE));
        }

        public void Read()
        {
            Debug("Read: " + CHIP_SIZE + " bytes");
            Send(new MessageEventParams(MessageEventParams.Codes.IC_READING_START));
            Send(new MessageEventParams(MessageEventParams.Codes.IC_READING_DONE, (byte[])_chip.Clone()));
        }

        public void Erase()
        {
            Debug("Erase");
            Send(new MessageEventParams(MessageEventParams.Codes.IC_ERASE_START));
            for (int i = 0; i < CHIP_SIZE; i++)
            {
                _chip[i] = 0xFF;
            }
            Send(new MessageEventParams(MessageEventParams.Codes.IC_ERASE_DONE));
        }

        public void Break()
        {
            Debug("Break");
            Send(new MessageEventParams(MessageEventParams.Codes.START_BREAK));
            Send(new MessageEventParams(MessageEventParams.Codes.BREAK_DONE));
        }

        private void Send(MessageEventParams p)
        {
            Message?.Invoke(p);
        }

        private void Debug(string text)
        {
            DebugMessage?.Invoke(this, new DebugMessageParam("Programmator", text));
        }

        private byte[] _chip = Enumerable.Repeat((byte)0xFF, CHIP_SIZE).ToArray();
    }
}
