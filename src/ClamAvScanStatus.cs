/*
 * Status values a ClamAV engine scan can report: clean, threat found, engine error.
 */
namespace AgentJeff;

public enum ClamAvScanStatus
{
    Clean,
    ThreatFound,
    EngineError
}
