namespace VelviTra
{
    /// <summary>
    /// The firmware image: the ID code at addresses 0.. and the block window that one
    /// S-record file writes. Unwritten window bytes read 0xFF, as erased flash does.
    /// </summary>
    class UpdateData
    {
        private const long OFFSET = 0xFFFC0000;
        private const int ID_CODE_LENGTH = 16;

        public byte[] Attribute = new byte[ID_CODE_LENGTH];
        public byte[] Data = new byte[0x00020000];

        public UpdateData()
        {
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = 0xFF;
            }
        }

        public long GetOffset()
        {
            return OFFSET;
        }

        public int GetBlock()
        {
            return Block.Get(GetOffset());
        }

        public byte[] GetIdCode()
        {
            return Attribute;
        }
    }
}
