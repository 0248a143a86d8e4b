/*
 * For each path argument, reads the file, hashes it, and prints the threat matched by hash, else
 * by content.
 */
using AgentJeff;

var database = new ThreatSignatureDatabase();
foreach (var path in args)
{
    var content = File.ReadAllBytes(path);
    var hash = ThreatSignatureDatabase.ComputeSha256(content);
    var threat = database.MatchHash(hash) ?? database.MatchContent(content);
    Console.WriteLine($"{path}: {hash} {threat ?? "no known threat"}");
}
