namespace lmComm
{
    /// <summary>
    /// The device-link processes that FormShowInfo reports and ConnectEnd names.
    /// </summary>
    public enum lmCommProcess
    {
        Connect,
        CallDeviceMode,
        DownloadData,
    }
}
