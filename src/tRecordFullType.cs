namespace TagTracker
{
    /// <summary>
    /// The kinds of line the parser tells apart; RecordFullType stores them.
    /// </summary>
    public enum tRecordFullType : int
    {
        TagReaderRecord,
        TagReaderRecordFS1001A,
        TagReaderRecordMUX,
        AlarmMessage,
        MessageInformation,
        StatusConfigurationReport,
        StatusConfigurationReportMC,
        StatusConfigurationReportMUX,
        ReaderStatusReportFS2020,
        ReaderStatusReportFS1001A,
        ReaderStatusReportFS2020V13,
        NetworkStatusConfigurationReport,
        NetworkStatusConfigurationReportMC,
    }
}
