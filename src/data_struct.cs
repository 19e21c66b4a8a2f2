namespace data_struct
{
    /// <summary>
    /// Event types of the recordings, as the event lists show them: 0 THD, 1-24 harmonics 2-25,
    /// 25 RMS, 26 flicker, 27 dips, 28 swells, 29 interruptions, 30 rapid voltage changes,
    /// 31 unbalance, 32 frequency, 33 inrush. The files hold the code as an int.
    /// </summary>
    public enum EVENT_TYPE
    {
        TYPE_DIPS = 27,
        TYPE_SWELLS = 28,
        TYPE_INTERRUPT = 29,
        TYPE_RAPID_VOLTAGE_CHANGE = 30,
        TYPE_INRUSH = 33,
    }
}
