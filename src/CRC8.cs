namespace ECM_PCIeITE
{
    // CRC-8 of a command frame: polynomial x^8 + x^2 + x + 1 (0x07), initial value 0, most
    // significant bit first, no final XOR.
    public class CRC8
    {
        public byte CRC(byte[] data)
        {
            byte crc = 0;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            return crc;
        }
    }
}
