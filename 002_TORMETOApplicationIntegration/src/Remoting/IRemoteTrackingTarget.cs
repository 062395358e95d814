namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// Marks a remote object whose lifetime the host tracks (the data area accessors it hands out).
    /// </summary>
    public interface IRemoteTrackingTarget
    {
    }
}
