/*
 * Carries one matcher outcome: match flag, score, index, matched text and kind.
 */
using Obvoto.BririVel;

namespace Obvoto.Prompter.VoiceSync.Matching;

internal record VoiceSyncMatchResult(bool IsMatch, int Score, uint MatchIndex, string MatchedValue, tallarex_matching_type MatchingType);
