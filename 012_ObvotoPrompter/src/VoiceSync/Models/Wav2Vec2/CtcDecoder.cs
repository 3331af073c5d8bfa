/*
 * Turns a flat, row-major block of CTC logits (timeSteps rows of vocabSize scores) into text. At
 * each step it takes the highest-scoring token, drops blanks and repeated tokens, maps the
 * remaining ids through vocab, and trims whitespace from both ends.
 */
using System.Text;

namespace Obvoto.Prompter.VoiceSync.Models.Wav2Vec2;

// Greedy CTC decoder
internal static class CtcDecoder
{
    public static string Decode(ReadOnlySpan<float> logits, int timeSteps, int vocabSize, IReadOnlyDictionary<int, string> vocab, int blankTokenId = 0)
    {
        var sb = new StringBuilder();
        int prevId = -1;

        for (int t = 0; t < timeSteps; t++)
        {
            // Find the argmax for this time step
            int bestId = 0;

            float bestLogit = logits[t * vocabSize];

            for (int v = 1; v < vocabSize; v++)
            {
                float logit = logits[t * vocabSize + v];

                // Strict comparison keeps the lowest id when scores tie.
                if (logit > bestLogit)
                {
                    bestLogit = logit;
                    bestId = v;
                }
            }

            // CTC collapse: skip blanks and consecutive duplicates
            if (bestId == blankTokenId || bestId == prevId)
            {
                // Recording the blank as the previous id lets a token repeated across a blank
                // survive: ids 5,5,0,5 emit token 5 twice, not once.
                prevId = bestId;
                continue;
            }

            prevId = bestId;

            // Ids with no vocab entry are dropped silently.
            if (vocab.TryGetValue(bestId, out string? ch))
            {
                sb.Append(ch);
            }
        }

        return sb.ToString()
                 .Trim();
    }
}
