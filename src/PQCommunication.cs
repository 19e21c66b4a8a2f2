namespace PQCommunication
{
    /// <summary>The records of a recording's data view; pqa2Data declares lists of them.</summary>
    public class DataView
    {
        public class Record { }
    }
}

namespace PQCommunication.DataBase
{
    /// <summary>The rows of the recording's event, transient and waveform tables; pqa2Data declares lists of them.</summary>
    public class DataBase
    {
        public class DB_Event { }
        public class DB_Trans { }
        public class DB_EventWave { }
        public class DB_TransWave { }
    }
}
