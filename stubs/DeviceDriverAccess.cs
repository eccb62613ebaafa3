// Stand-in for the board's driver access (NandCheck's SD slot driver "SHC1:"): the board is
// not rebuilt here. The slot answers that a card is inserted while the folder \Storage Card 0
// exists.
using System.IO;

namespace NandCheck
{
    class DeviceDriverAccess
    {
        public bool Open(string sDeviceName)
        {
            return true;
        }

        // CTL_CODE(FILE_DEVICE_UNKNOWN, nFunction, METHOD_BUFFERED, FILE_ANY_ACCESS)
        public int LAST_CODE(int nFunction)
        {
            return (0x22 << 16) | (nFunction << 2);
        }

        public bool DeviceIoControl(int nCode, byte[] inBuf, byte[] outBuf, ref int nOutSize)
        {
            outBuf[0] = (byte)(Directory.Exists(@"\Storage Card 0") ? 1 : 0);
            nOutSize = 1;
            return true;
        }

        public void Close()
        {
        }
    }
}
