namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// One suspension of the routing gate; the first of Complete or Abort resumes it.
/// </summary>
public interface IWaveCastRoutingGateToken
{
    void Complete();

    void Abort();
}
