namespace PQA
{
    /// <summary>One value for each harmonic order.</summary>
    public struct fHarm
    {
        public float[] fl;
    }

    /// <summary>The share of samples over the limit, for each harmonic order.</summary>
    public struct fNoHarm
    {
        public float[] f2;
    }

    /// <summary>Event counts, one for each duration bin.</summary>
    public struct fDipSwell
    {
        public int[] n;
    }

    /// <summary>The events of one phase: count, deepest or highest level (% of Unom) and longest duration (s).</summary>
    public struct StructDipSwell
    {
        public int n;
        public float valueMaxMin;
        public double duration;
    }

    /// <summary>Harmonic values regrouped by phase and order: hV[phase, order - 2][sample].</summary>
    public struct VHarmonic
    {
        public float[,][] hV;
    }

    public class VInterHarmonic
    {
        public float[,][] hVInter;
    }

    /// <summary>The results of a GOST check: shares within the limits (%), and the limits found.</summary>
    public class PassValue
    {
        public struct SysSetup
        {
            public float fFnom;
            public float fUnom;
            public string strJoin;
        }

        public struct InstrumentInfo
        {
            public string strMode;
            public string strVersion;
            public string strSN;
        }

        public SysSetup sysSetup;
        public InstrumentInfo instrumentInfo;
        public float fFreq95Percent, fFreq100Percent, fFreqMin95, fFreqMax95, fFreqMin100, fFreqMax100;
        public float[] fRMS100Percent;
        public float fVolt1MinPercent, fVolt1MaxPercent, fVolt2MinPercent, fVolt2MaxPercent, fVolt3MinPercent, fVolt3MaxPercent;
        public float fVNEG_Unbalance95, fVNEG_Unbalance100, fVZERO_Unbalance95, fVZERO_Unbalance100;
        public float[] fTHD95, fTHD100, fPst100, fPlt100;
        public fHarm[] fHarmonic95, fHarmonic100, fInHarmonic100;
        public int nPstOver, nPltOver;
        public fDipSwell[] nDip, nSwell;
        public int[] nInterrupt;
        public double maxInterTime;
    }

    /// <summary>The shares of samples over the GOST limits (%).</summary>
    public class NoPassValue
    {
        public float fNoFreq95Percent, fNoFreq100Percent;
        public float[] fNoRMS100Percent;
        public float fNoVNEG_Unbalance95, fNoVNEG_Unbalance100, fNoVZERO_Unbalance95, fNoVZERO_Unbalance100;
        public fNoHarm[] fNoHarmonic95, fNoHarmonic100;
    }

    /// <summary>The results of an EN 50160 check.</summary>
    public class EN50160Value
    {
        public float fFreq995Percent, fFreq100Percent, fFreqMin, fFreqMax, fFreq995, fFreq5;
        public float fFreqRange995Min, fFreqRange995Max, fFreqRange100Min, fFreqRange100Max;
        public float[] fRMSMax, fRMSMin, fRMS95, fRMS5, fRMS95Percent, fRMS100Percent;
        public float fRMSRange95Min, fRMSRange95Max, fRMSRange100Min, fRMSRange100Max;
        public float fNeg95, fNeg95Percent;
        public float[] fTHD95, fTHD95Percent, fPlt95, fPlt95Percent;
        public fHarm[] fHarmonic95, fHarmonic95Percent;
        public fDipSwell[] nDip, nSwell;
        public int[] nInterrupt;
        public StructDipSwell[] swellInfo, dipInfo, interruptInfo;
    }
}
