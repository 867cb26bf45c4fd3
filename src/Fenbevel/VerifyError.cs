namespace Fenbevel
{
    /// <summary>
    /// One mismatch found by verification: the address, the byte of the image and the byte read.
    /// </summary>
    public class VerifyError
    {
        public uint Addr { get; set; }
        public byte Expected { get; set; }
        public byte Actual { get; set; }

        public VerifyError(uint addr, byte expected, byte actual)
        {
            Addr = addr;
            Expected = expected;
            Actual = actual;
        }
    }
}
