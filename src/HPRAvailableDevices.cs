namespace TagTracker
{
    /// <summary>
    /// Hands on the native HPR devices present now; raised again whenever the list changes.
    /// </summary>
    public delegate void HPRAvailableDevices(HPRDeviceInfo[] devices);
}
