/*
 * Masks or unmasks an embedded font by XORing its first 32 bytes with a 16-byte key parsed from a
 * GUID-style string, working on a copy so the caller's array stays unchanged.
 */
using System;

internal static class DocxEmbeddedFontUtils
{
    internal static byte[] TransformObfuscatedFontData(byte[] fontData, string fontKey)
    {
        var result = (byte[])fontData.Clone();
        var normalizedKey = fontKey
            .Replace("{", string.Empty, System.StringComparison.Ordinal)
            .Replace("}", string.Empty, System.StringComparison.Ordinal)
            .Replace("-", string.Empty, System.StringComparison.Ordinal);
        if (normalizedKey.Length != 32)
        {
            throw new System.InvalidOperationException($"Invalid embedded font key '{fontKey}'.");
        }

        Span<byte> keyBytes = stackalloc byte[16];
        for (var i = 0; i < keyBytes.Length; i++)
        {
            // Hex pairs are stored back to front: the first pair lands in keyBytes[15].
            keyBytes[keyBytes.Length - i - 1] = Convert.ToByte(normalizedKey.Substring(i * 2, 2), 16);
        }

        // Shorter fonts are masked only as far as they go; bytes 16 to 31 reuse the key from its
        // start.
        var obfuscatedByteCount = Math.Min(32, result.Length);
        for (var i = 0; i < obfuscatedByteCount; i++)
        {
            result[i] ^= keyBytes[i % keyBytes.Length];
        }

        return result;
    }
}
