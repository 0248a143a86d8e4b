/*
 * Tests signature lookups using the EICAR antivirus test string: hashing gives uppercase hex,
 * content matching needs the exact bytes, and hash lookup ignores letter case.
 */
using System.Text;

namespace AgentJeff.Tests;

public class ThreatSignatureDatabaseTests
{
    private static readonly byte[] Eicar =
        Encoding.ASCII.GetBytes("X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");

    /// <summary>
    /// Stored in lowercase. The digest test uppercases it first, and MatchHash receives it
    /// unchanged to check that lookup ignores case.
    /// </summary>
    private const string EicarSha256 = "275a021bbfb6489e54d471899f7db9d1663fc695ec2fe2a2c4538aabf651fd0f";

    private readonly ThreatSignatureDatabase database = new();

    [Fact]
    public void ComputeSha256GivesUppercaseHexDigest() =>
        Assert.Equal(EicarSha256.ToUpperInvariant(), ThreatSignatureDatabase.ComputeSha256(Eicar));

    [Fact]
    public void MatchContentNamesOnlyTheExactEicarBytes()
    {
        Assert.Contains("EICAR", database.MatchContent(Eicar));
        // A single trailing newline byte is enough to prevent a match, so content matching is not
        // a prefix or substring search.
        Assert.Null(database.MatchContent([.. Eicar, (byte)'\n']));
        Assert.Null(database.MatchContent("hello"u8));
    }

    [Fact]
    public void MatchHashFindsEicarInEitherCase()
    {
        var name = database.MatchContent(Eicar);
        Assert.Equal(name, database.MatchHash(ThreatSignatureDatabase.ComputeSha256(Eicar)));
        Assert.Equal(name, database.MatchHash(EicarSha256));
        Assert.Null(database.MatchHash(ThreatSignatureDatabase.ComputeSha256("hello"u8)));
    }
}
