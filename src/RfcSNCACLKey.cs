/*
 * Keeps its own copy of a byte key and treats two keys as equal when their lengths and every byte
 * match.
 */
namespace SAP.Middleware.Connector
{
    internal class RfcSNCACLKey
    {
        private byte[] aclKey;

        public RfcSNCACLKey(byte[] key)
        {
            // Copying into a new array means later changes to the caller's array do not affect
            // this key.
            this.aclKey = new byte[key.Length];
            for (int i = 0; i < key.Length; i++)
                this.aclKey[i] = key[i];
        }

        public bool equals(RfcSNCACLKey another)
        {
            int length = this.aclKey.Length;
            byte[] anotherKey = another.aclKey;
            // Different lengths return false before the byte loop, so the loop never indexes past
            // either array.
            if (length != anotherKey.Length)
            {
                return false;
            }

            for (int i = 0; i < length; i++)
            {
                if (this.aclKey[i] != anotherKey[i]) return false;
            }

            return true;
        }
    }
}
