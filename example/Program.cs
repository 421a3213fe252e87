/*
 * Prints each argument, its NintEncoding bytes as hex, and the value or text read back from them.
 */
using System;
public static class Program {
    public static void Main (string[] args) {
        foreach (string a in args) {
            int n;
            bool i = int.TryParse(a, out n);
            // Arguments that parse as int go through Encode; others through Unicode.
            byte[] b = i ? NintEncoding.Encode(n) : NintEncoding.Unicode(a);
            Console.WriteLine("{0} -> {1} -> {2}", a, BitConverter.ToString(b), i ? NintEncoding.Decode(b).ToString() : NintEncoding.ToString(b));
        }
    }
}
