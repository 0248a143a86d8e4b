/*
 * Risk levels a file can be graded with, from clean up to error.
 */
namespace AgentJeff;

public enum FileRisk { Clean, Review, Suspicious, Error }
