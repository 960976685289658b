/// <summary>
/// Decrypts buffers with an XOR keystream.
/// </summary>
internal static class LcgXorCipher
{
    /// <summary>
    /// Decrypts the given bytes in place with a keystream from a linear congruential generator
    /// seeded from the first three key bytes; each output byte also depends on the previous encrypted byte.
    /// </summary>
    /// <param name="skey">The SKEY.</param>
    /// <param name="buffer">The bytes to decrypt.</param>
    /// <returns>Returns decrypted byte array</returns>
    public static byte[] DecryptBuffer(byte[] skey, byte[] buffer)
    {
        byte keybyte1 = skey[1];
        // Addition binds before XOR, so this is (Length + 11) ^ (skey[1] + 7), cut to one byte.
        var prevbyte = (byte)(buffer.Length + 11 ^ keybyte1 + 7);
        var keystream = (uint)((skey[0] | (skey[2] << 8)) + (prevbyte << 3));
        ushort keystreambytes = 0;

        for (var i = 0; i <= buffer.Length - 1; i++)
        {
            if ((i & 1) == 0)
            {
                keystream = keystream * 214013 + 2531011;
                // One generator step yields two keystream bytes: the low byte for even i, the high
                // byte for odd i.
                keystreambytes = (ushort)(keystream >> 16);
            }

            var keystreambyte = (byte)keystreambytes;
            keystreambytes >>= 8;

            // Chaining uses the encrypted byte, so it is saved before being overwritten.
            byte encryptedbyte = buffer[i];
            buffer[i] = (byte)(encryptedbyte ^ keybyte1 ^ (prevbyte + 3) ^ keystreambyte);
            prevbyte = encryptedbyte;
        }

        return buffer;
    }
}
