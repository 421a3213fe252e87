/*
 * Turns integers and strings into variable-length bytes, where a byte of 128 or more means more
 * bytes follow, and turns such bytes back into text. Unicode runs each code point through Encode
 * and may drop a trailing zero byte, which ToString's lookahead accepts.
 */
using System;
using System.Windows.Forms;
using System.Text;
public static class NintEncoding {
    public static byte[] Encode (int n) {
        byte[] s = new byte[5];
        int c = 0;
        // Zero or negative input skips the loop and gives an empty array.
        while (n > 0) {
            s[c++] = (byte)((n%128)+(n>=128?128:0));
            // Subtracting one keeps each encoding unique. For example, 128 gives [128, 0] and 256
            // gives [128, 1].
            n = (n>>7)-1;
            if (n == 0) {
                s[c++] = 0;
                break;
            }
        }
        byte[] d = new byte[c];
        Array.Copy(s, d, c);
        return d;
    }
    public static int Decode (byte[] b) {
        int n = 0, m = 1;
        foreach (byte c in b) {
            n += c*m;
            if (c < 128) break;
            m <<= 7;
        }
        return n;
    }
    public static byte[] Unicode (string s) {
        byte[] b = new byte[s.Length*3];
        int c = 0;
        for (int i = 0; i < s.Length; i++) {
            int n = Char.ConvertToUtf32(s, i);
            if (Char.IsHighSurrogate(s[i])) i++;
            byte[] d = Encode(n);
            // A three-byte form ending in zero, such as 16512 as [128, 128, 0], loses the zero at
            // the end of the text or before a code point above 127. ToString then reads just two
            // bytes.
            if ((d.Length > 2) && (d[2] == 0))
                if (i+1 >= s.Length || Char.ConvertToUtf32(s, i+1) > 127) {
                    b[c++] = d[0];
                    b[c++] = d[1];
                    continue;
                }
                
            Array.Copy(d, 0, b, c, d.Length);
            c += d.Length;
        }
        byte[] e = new byte[c];
        Array.Copy(b, e, c);
        return e;
    }
    public static string ToString (byte[] b) {
        StringBuilder s = new StringBuilder();
        int I = 0;
        while (I < b.Length) {
            int n = 0;
            if (b[I] < 128) n = b[I++];
            else if (((I+1 < b.Length) && (b[I+1] < 128)) || (I+2 >= b.Length) || (b[I+2] > 127)) {
                n = b[I] + b[I+1]*128;
                I += 2;
            } else if (I+2 < b.Length) {
                n = b[I] + b[I+1]*128 + b[I+2]*16384;
                I += 3;
            }
            // Zero, values above 0x10FFFF and surrogate values become U+FFFD.
            if ((n == 0) || (n > 0x10FFFF) || ((n >= 0xD800) && (n <= 0xDFFF)))
                n = 0xFFFD;
            s.Append(Char.ConvertFromUtf32(n));
        }
        return s.ToString();
    }
}
