using System.Windows.Forms;

namespace PQA
{
    /// <summary>
    /// One recording file, as the standard checks (Form_GOST) read it: the file's path, the option
    /// that leaves out the samples the analyser flagged, and the record types of the file.
    /// </summary>
    public class Form_pqa2 : Form
    {
        /// <summary>The .pqa2 recording file.</summary>
        public string strFileName;
        /// <summary>When true, samples whose exclude flag is set are left out of the checks.</summary>
        public bool bCheckedFlag;

        public Form_pqa2(string fileName)
        {
            strFileName = fileName;
        }

        /// <summary>A voltage event: phase, type, whether it has ended, level in volts, start and end times.</summary>
        public struct Event
        {
            public int phase;
            public data_struct.EVENT_TYPE type;
            public bool isEnd;
            public float level;
            public string startTime;
            public string endTime;
        }

        public struct Row { }

        /// <summary>One harmonic record: for each of the three phases, its values by order.</summary>
        public struct harmStruct
        {
            public float[][] fHarm;
        }

        /// <summary>A record header: its own offset, the next record's offset, its type and length.</summary>
        public struct DataStruct
        {
            public uint byCurrent;
            public uint byNext;
            public uint byType;
            public uint byLength;
        }

        /// <summary>The file's texts: instrument, setup, start and end time.</summary>
        public class pqa2Data
        {
            public string strInst;
            public string strSetup;
            public string strStartTime;
            public string strEndTime;
        }
    }
}
