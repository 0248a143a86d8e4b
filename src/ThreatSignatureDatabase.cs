/*
 * Matches file content against known threats, by SHA-256 hash lookup or by an exact byte
 * comparison with the EICAR test string.
 */
using System.Security.Cryptography;
using System.Text;

namespace AgentJeff;

public sealed class ThreatSignatureDatabase
{
    /// <summary>
    /// Keys compare without regard to case, so the uppercase hex from ComputeSha256 matches these
    /// lowercase entries.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string> Sha256Signatures =
        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["275a021bbfb6489e54d471899f7db9d1663fc695ec2fe2a2c4538aabf651fd0f"] = EicarThreatName
        };

    private const string EicarThreatName = "EICAR antivirus test file (harmless detection test; not a real virus)";

    private const string EicarTestString = "X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

    /// <summary>
    /// Convert.ToHexString yields 64 uppercase hex characters with no separators.
    /// </summary>
    public static string ComputeSha256(ReadOnlySpan<byte> data) =>
        Convert.ToHexString(SHA256.HashData(data));

    public string? MatchHash(string sha256)
    {
        return Sha256Signatures.TryGetValue(sha256, out var name) ? name : null;
    }

    /// <summary>EICAR is a safe string the antivirus industry uses to test detection.</summary>
    public bool IsEicarTestFile(ReadOnlySpan<byte> content)
    {
        var eicarBytes = Encoding.ASCII.GetBytes(EicarTestString);
        // Only an exact, whole-content match counts, so a trailing newline or extra bytes make
        // this return false.
        return content.SequenceEqual(eicarBytes);
    }

    public string? MatchContent(ReadOnlySpan<byte> content)
    {
        // Only EICAR is checked here, and anything else returns null.
        if (IsEicarTestFile(content))
            return EicarThreatName;
        return null;
    }
}
