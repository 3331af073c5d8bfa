using System.Runtime.CompilerServices;

namespace Obvoto.Prompter.VoiceSync.Models.Nemo;

/// <summary>
/// Computes 80-bin log-mel filterbank features (NeMo-style) from a mono signal.
/// </summary>
/// <remarks>
/// <list type="bullet">
/// <item>25 ms frame length, 10 ms frame shift, Povey window, 20 Hz low cutoff,
///   log floor 1.1920929e-7, 0.97 preemphasis, FFT size rounded up to a power of two,
///   80 HTK-style mel bins.</item>
/// <item>Per-window DC removal (subtract mean), first-order preemphasis,
///   Povey window, FFT, magnitude squared, mel filterbank, log with float32
///   machine-epsilon floor.</item>
/// <item>Per-feature-dimension normalization across frames:
///   for each mel bin, shift and scale by mean/std across the utterance.</item>
/// </list>
/// </remarks>
internal sealed class LogMelFeatureExtractor
{
    /// <summary>Number of mel filterbank bins.</summary>
    public const int NumMelBins = 80;

    private const double _preemphCoeff = 0.97;
    private const double _lowFreqHz = 20.0;
    private const double _logFloor = 1.1920929E-07;
    private const double _normEpsilon = 1e-5;

    private readonly int _sampleRate;
    private readonly int _frameLength;
    private readonly int _frameShift;
    private readonly int _fftSize;

    private readonly double[] _poveyWindow;

    /// <summary>
    /// Pre-computed sparse mel filterbank. Each row maps a contiguous span of FFT bins to its
    /// triangle's weights, so we don't do an FFT_N x NUM_MEL_BINS dense matrix multiply per frame.
    /// </summary>
    private readonly int[] _melFilterOffset;

    private readonly double[][] _melFilterWeights;

    // Tables for the iterative radix-2 FFT. See BuildFftTables for the twiddle layout.
    private readonly double[] _twiddleCos;
    private readonly double[] _twiddleSin;
    private readonly int[] _bitReversal;

    /// <summary>
    /// Creates an extractor for the given input sample rate. FFT plan and filterbank are
    /// pre-computed once so repeated <see cref="Compute"/> calls are allocation-light.
    /// </summary>
    /// <param name="sampleRate">Input sample rate in Hz. Must match the audio passed to <see cref="Compute"/>.</param>
    public LogMelFeatureExtractor(int sampleRate = 16000)
    {
        _sampleRate = sampleRate;

        // At 16 kHz this gives 400 samples per frame and 160 per shift; other rates round to the
        // nearest sample.
        _frameLength = (int)Math.Round(sampleRate * 0.025);
        _frameShift = (int)Math.Round(sampleRate * 0.010);

        // A 400-sample frame pads to a 512-point FFT, giving 257 power bins and 31.25 Hz bin
        // spacing at 16 kHz.
        _fftSize = NextPowerOfTwo(_frameLength);

        _poveyWindow = BuildPoveyWindow(_frameLength);
        BuildMelFilterbank(out _melFilterOffset, out _melFilterWeights);
        BuildFftTables(_fftSize, out _twiddleCos, out _twiddleSin, out _bitReversal);
    }

    /// <summary>
    /// Extracts normalized log-mel features from a mono signal. Returns a flat
    /// <c>[NumMelBins × numFrames]</c> layout.
    /// </summary>
    /// <param name="samples">Mono float32 samples normalized to [-1, 1].</param>
    /// <param name="numFrames">Receives the number of feature frames produced (may be zero).</param>
    /// <returns>
    /// Flat array of length <c>NumMelBins × numFrames</c>. The layout is
    /// <c>features[melBin * numFrames + frame]</c>.
    /// </returns>
    public float[] Compute(ReadOnlySpan<float> samples, out int numFrames)
    {
        numFrames = NumFrames(samples.Length);
        if (numFrames <= 0)
        {
            return Array.Empty<float>();
        }

        var feats = new double[numFrames, NumMelBins];

        // Reusable scratch buffers — avoid per-frame allocations.
        var window = new double[_fftSize];
        var fftRe = new double[_fftSize];
        var fftIm = new double[_fftSize];
        var power = new double[_fftSize / 2 + 1];

        for (var frame = 0; frame < numFrames; frame++)
        {
            ExtractWindow(samples, frame, window);
            ProcessWindow(window);

            // Copy the windowed frame into the FFT buffers.
            for (var i = 0; i < _fftSize; i++)
            {
                fftRe[i] = window[i];
                fftIm[i] = 0.0;
            }

            Fft(fftRe, fftIm);
            ComputePowerSpectrum(fftRe, fftIm, power);

            for (var m = 0; m < NumMelBins; m++)
            {
                var offset = _melFilterOffset[m];
                var weights = _melFilterWeights[m];

                var e = 0.0;
                for (var k = 0; k < weights.Length; k++)
                {
                    e += weights[k] * power[offset + k];
                }

                // Clamping to float32 epsilon keeps Math.Log finite for silent frames and empty
                // filters, which sum to 0.
                if (e < _logFloor)
                {
                    e = _logFloor;
                }

                feats[frame, m] = Math.Log(e);
            }
        }

        return NormalizeAndFlatten(feats, numFrames);
    }

    /// <summary>
    /// Rounds to the nearest whole shift, so the frame count depends only on length, never on
    /// whether a full frame fits: 16000 samples at shift 160 give 100 frames, and fewer than 80
    /// samples give zero.
    /// </summary>
    private int NumFrames(int numSamples) => (numSamples + (_frameShift / 2)) / _frameShift;

    /// <summary>
    /// Centers each frame on the middle of its shift: at 16 kHz frame 0 starts at 80 - 200 = -120,
    /// so early and late frames reach past the signal edges.
    /// </summary>
    private int FirstSampleOfFrame(int frame) => (_frameShift * frame) + (_frameShift / 2) - (_frameLength / 2);

    private void ExtractWindow(ReadOnlySpan<float> wave, int frame, double[] window)
    {
        var n = wave.Length;
        if (n == 0)
        {
            // Compute never reaches this, since an empty signal yields zero frames and returns
            // early.
            throw new ArgumentException("Cannot extract a window from an empty signal.", nameof(wave));
        }

        var sampleIndex = FirstSampleOfFrame(frame);

        for (var i = 0; i < _frameLength; i++)
        {
            var si = sampleIndex + i;

            // Mirror indices that fall outside the signal back into it.
            while (si < 0 || si >= n)
            {
                if (si < 0)
                {
                    si = -si - 1;
                }
                else
                {
                    si = (2 * n) - 1 - si;
                }
            }

            window[i] = wave[si];
        }

        // Zero-pad to the FFT size.
        for (var i = _frameLength; i < window.Length; i++)
        {
            window[i] = 0.0;
        }
    }

    private void ProcessWindow(double[] window)
    {
        // DC removal, then preemphasis, then windowing.
        var mean = 0.0;
        for (var i = 0; i < _frameLength; i++)
        {
            mean += window[i];
        }

        mean /= _frameLength;

        for (var i = 0; i < _frameLength; i++)
        {
            window[i] -= mean;
        }

        // Preemphasis: y[i] = x[i] - coeff * x[i-1], with x[-1] = x[0]. Iterating backwards
        // keeps the previous sample unmodified when it is read.
        for (var i = _frameLength - 1; i > 0; i--)
        {
            window[i] -= _preemphCoeff * window[i - 1];
        }

        // Index 0 has no predecessor, so it uses itself, leaving 0.03 times its value.
        window[0] -= _preemphCoeff * window[0];

        // Only the first frameLength samples are windowed; the zero padding past them stays zero.
        for (var i = 0; i < _frameLength; i++)
        {
            window[i] *= _poveyWindow[i];
        }
    }

    private void ComputePowerSpectrum(double[] re, double[] im, double[] power)
    {
        var halfFft = _fftSize / 2;
        for (var i = 0; i <= halfFft; i++)
        {
            // Power spectrum: re^2 + im^2, no sqrt.
            power[i] = (re[i] * re[i]) + (im[i] * im[i]);
        }
    }

    /// <summary>
    /// Constructs the mel filterbank as sparse triangular filters.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The mel range from 20 Hz to Nyquist is cut into <c>NumMelBins + 2</c> uniformly-spaced
    /// edge frequencies; each triangle is evaluated at the mel position of every FFT bin below Nyquist.
    /// </para>
    /// </remarks>
    private void BuildMelFilterbank(out int[] offsets, out double[][] weights)
    {
        var numFftBins = _fftSize / 2;
        var nyquist = 0.5 * _sampleRate;
        var binWidth = (double)_sampleRate / _fftSize;

        var melLow = MelScale(_lowFreqHz);
        // Divides by NumMelBins + 1 so the 80 triangles share NumMelBins + 2 evenly spaced edges,
        // each triangle spanning two spacings.
        var melSpacing = (MelScale(nyquist) - melLow) / (NumMelBins + 1);

        offsets = new int[NumMelBins];
        weights = new double[NumMelBins][];

        for (var bin = 0; bin < NumMelBins; bin++)
        {
            var melLeft = melLow + (bin * melSpacing);
            var melCenter = melLow + ((bin + 1) * melSpacing);
            var melRight = melLow + ((bin + 2) * melSpacing);

            // Find the FFT bin indices strictly inside this triangle.
            var row = new double[numFftBins];
            var first = -1;
            var last = -1;

            // The Nyquist bin itself (index fftSize/2) is never given a weight, so
            // power[fftSize/2] goes unused.
            for (var k = 0; k < numFftBins; k++)
            {
                var melFreq = MelScale(binWidth * k);
                // Bins exactly on an edge get weight zero and are excluded, so the stored span
                // starts and ends on nonzero weights.
                if (melFreq <= melLeft || melFreq >= melRight)
                {
                    continue;
                }

                double w;
                if (melFreq <= melCenter)
                {
                    w = (melFreq - melLeft) / (melCenter - melLeft);
                }
                else
                {
                    w = (melRight - melFreq) / (melRight - melCenter);
                }

                row[k] = w;
                if (first == -1)
                {
                    first = k;
                }

                last = k;
            }

            // No FFT bin falls inside the triangle: use an empty filter.
            if (first == -1)
            {
                offsets[bin] = 0;
                weights[bin] = Array.Empty<double>();
                continue;
            }

            var length = last - first + 1;
            var sparse = new double[length];
            Array.Copy(row, first, sparse, 0, length);
            offsets[bin] = first;
            weights[bin] = sparse;
        }
    }

    private static float[] NormalizeAndFlatten(double[,] feats, int numFrames)
    {
        var flat = new float[NumMelBins * numFrames];

        for (var m = 0; m < NumMelBins; m++)
        {
            // First pass: compute mean.
            var sum = 0.0;
            for (var f = 0; f < numFrames; f++)
            {
                sum += feats[f, m];
            }

            var mean = sum / numFrames;

            // Second pass: compute std (population variance).
            var sumSq = 0.0;
            for (var f = 0; f < numFrames; f++)
            {
                var d = feats[f, m] - mean;
                sumSq += d * d;
            }

            // Epsilon is added to the std, not the variance, so a constant bin (std 0) divides by
            // 1e-5 and maps to all zeros rather than NaN.
            var std = Math.Sqrt(sumSq / numFrames) + _normEpsilon;

            // Third pass: normalize and flatten.
            for (var f = 0; f < numFrames; f++)
            {
                // Stored mel-major: bin m's frames are contiguous, matching the [NumMelBins ×
                // numFrames] layout Compute documents.
                flat[(m * numFrames) + f] = (float)((feats[f, m] - mean) / std);
            }
        }

        return flat;
    }

    private static double MelScale(double freqHz) => 1127.0 * Math.Log(1.0 + (freqHz / 700.0));

    private static double[] BuildPoveyWindow(int n)
    {
        // Povey window: (0.5 - 0.5 cos)^0.85.
        var w = new double[n];
        // Divides by n - 1 so both ends of the window reach cos = 1 and become 0; n must exceed 1.
        var scale = 2.0 * Math.PI / (n - 1);
        for (var i = 0; i < n; i++)
        {
            w[i] = Math.Pow(0.5 - (0.5 * Math.Cos(scale * i)), 0.85);
        }

        return w;
    }

    private static int NextPowerOfTwo(int n)
    {
        var p = 1;
        while (p < n)
        {
            p <<= 1;
        }

        return p;
    }

    private static void BuildFftTables(int n, out double[] cos, out double[] sin, out int[] bitReversal)
    {
        var halfN = n / 2;
        // Only half the circle is tabulated because butterfly index k * step never reaches n/2.
        cos = new double[halfN];
        sin = new double[halfN];

        // Pre-compute the twiddle factors for the first half of the unit circle so the
        // inner FFT loop is just an indexed lookup.
        for (var k = 0; k < halfN; k++)
        {
            var angle = (-2.0 * Math.PI * k) / n;
            cos[k] = Math.Cos(angle);
            sin[k] = Math.Sin(angle);
        }

        // Exact because n is always a power of two from NextPowerOfTwo.
        var bits = (int)Math.Log2(n);
        bitReversal = new int[n];

        for (var i = 0; i < n; i++)
        {
            var reversed = 0;
            for (var j = 0; j < bits; j++)
            {
                if ((i & (1 << j)) != 0)
                {
                    reversed |= 1 << (bits - 1 - j);
                }
            }

            bitReversal[i] = reversed;
        }
    }

    private void Fft(double[] re, double[] im)
    {
        var n = re.Length;

        // Bit reversal permutation.
        for (var i = 0; i < n; i++)
        {
            var j = _bitReversal[i];
            // Swapping only when i < j moves each pair once; swapping on both visits would undo
            // it.
            if (i < j)
            {
                (re[i], re[j]) = (re[j], re[i]);
                (im[i], im[j]) = (im[j], im[i]);
            }
        }

        // Iterative DIT FFT butterflies. Each outer iteration doubles the butterfly span.
        for (var len = 2; len <= n; len <<= 1)
        {
            var halfLen = len >> 1;
            // The twiddle for span len is e^(-2πik/len), which equals table entry k * (n/len) of
            // the size-n table.
            var step = n / len;
            for (var start = 0; start < n; start += len)
            {
                for (var k = 0; k < halfLen; k++)
                {
                    var twiddleIdx = k * step;
                    var wc = _twiddleCos[twiddleIdx];
                    var ws = _twiddleSin[twiddleIdx];

                    var i = start + k;
                    var j = start + k + halfLen;

                    var tReal = (re[j] * wc) - (im[j] * ws);
                    var tImag = (re[j] * ws) + (im[j] * wc);

                    re[j] = re[i] - tReal;
                    im[j] = im[i] - tImag;
                    re[i] += tReal;
                    im[i] += tImag;
                }
            }
        }
    }
}
