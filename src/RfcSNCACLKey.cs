namespace SAP.Middleware.Connector
{
    internal class RfcSNCACLKey
    {
        private byte[] aclKey;

        public RfcSNCACLKey(byte[] key)
        {
            this.aclKey = new byte[key.Length];
            for (int i = 0; i < key.Length; i++)
                this.aclKey[i] = key[i];
        }

        public bool equals(RfcSNCACLKey another)
        {
            int len1 = this.aclKey.Length;
            byte[] aclkey2 = another.aclKey;
            if (len1 != aclkey2.Length)
            {
                return false;
            }

            for (int i = 0; i < len1; i++)
            {
                if (this.aclKey[i] != aclkey2[i]) return false;
            }

            return true;
        }
    }
}
