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
    /// <param name="iv">The iv.</param>
    /// <returns>Returns decrypted byte array</returns>
    public static byte[] DecryptBuffer(byte[] skey, byte[] iv)
    {
        byte keybyte1 = skey[1];
        int iv_length = iv.Length;
        var prevkeybyte = (byte)(iv_length + 11 ^ keybyte1 + 7);
        var keystream = (uint)((skey[0] | (uint)(skey[2] << 8)) + (prevkeybyte << 3));
        ushort nextkeybyte = 0;

        for (var i = 0; i <= iv.Length - 1; i++)
        {
            if ((i & 1) == 0)
            {
                keystream = keystream * 214013 + 2531011;
                nextkeybyte = (ushort)(keystream >> 16);
            }

            var next3keybytes = (byte)nextkeybyte;
            nextkeybyte >>= 8;

            byte curr_iv_byte = iv[i];
            iv[i] = (byte)((uint)curr_iv_byte ^ keybyte1 ^ (uint)(prevkeybyte + 3) ^ next3keybytes);
            prevkeybyte = curr_iv_byte;
        }

        return iv;
    }
}
