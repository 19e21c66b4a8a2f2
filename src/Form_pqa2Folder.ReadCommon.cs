using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        private void ThreadFun()
        {
            // Each pass reloads everything. The loop is left by the return when Common.pqa2 is
            // absent, or by the break when the main parse throws.
            while (bStopThread == false)
            {
                // Bound to the progress form's SetProgressValue. Control.Invoke runs the delegate
                // on the thread that owns this form's handle and waits for it to finish, so the
                // progress form is reached only through this form's thread.
                myHandle = new funHandle(Form_main.progressForm.SetProgressValue);
                // The same file name is built again for the average-voltage pass, which opens its
                // own stream after this one is closed.
                string fstr = strFolderPath + "\\Common.pqa2";
                // Without Common.pqa2 the progress dialog is closed and the thread ends without
                // invoking updateBRun.
                if (!File.Exists(fstr))
                {
                    this.Invoke(myHandle, new object[] { 100 });
                    return;
                }
                // Shared 4-byte scratch buffer for every 32-bit field: header words, ints and
                // floats. It outlives the first using block and is reused by the average and
                // harmonic passes.
                byte[] usec = new byte[4];
                // dataType and len are declared outside the stream block because the harmonic
                // passes reuse them for their own record headers.
                uint dataType;
                uint len;
                // The using block disposes the stream on normal completion and also when the break
                // in the catch below leaves the thread loop.
                using (FileStream fs = new FileStream(fstr, FileMode.Open, FileAccess.Read))
                {
                    // Channel flags are cleared on each pass, and only a Join line in the setup
                    // record sets them. A file without one leaves every channel absent.
                    bChlExit[0] = false;
                    bChlExit[1] = false;
                    bChlExit[2] = false;
                    bChlExit[3] = false;
                    bChlExitOfPower[0] = false;
                    bChlExitOfPower[1] = false;
                    bChlExitOfPower[2] = false;
                    bChlExitOfPower[3] = false;

                    // Next-offset value that ends the record chain.
                    uint _end = System.UInt32.MaxValue; //0xFFFFFFFF
                    // The first record header starts at byte 24; the bytes before it are not read.
                    uint pos = 24;
                    // Read once before the chain. Every next-record offset is compared with it, so
                    // an offset at or past the end stops the walk instead of seeking beyond the
                    // file.
                    long fLen = fs.Length;
                    long iCount = 0;
                    // Count of event RMS rows. It is set only by a Join line in the setup record
                    // and starts at 0 on each pass.
                    int nRmsRows = 0;
                    // Time of the last general record. After the chain it is written to
                    // strVoltEndTime, and only when bCommon is set.
                    DateTime result = default(DateTime);
                    DateTime result_3 = default(DateTime);
                    // A single instance serves every record. byCurrent and byType are set for each
                    // record just before it is added to one of the per-category lists.
                    DataStruct dataStruct = new DataStruct();
                    try
                    {
                        // 8-byte scratch buffer for 64-bit fields. Depending on the record type it
                        // is decoded either as int64 milliseconds or as a double.
                        byte[] msec = new byte[8];
                        DateTime Time = new DateTime(1970, 1, 1);

                        // Records form a chain. Each starts with a 12-byte header holding the
                        // next-record offset, the record type and the payload length, followed by
                        // the payload. The chain ends at the 0xFFFFFFFF marker or at an offset at
                        // or past the end of the file.
                        while (pos != _end && pos < fLen)
                        {
                            // Timestamps are offsets from 1970-01-01. Resetting for each record
                            // keeps one record's offset from adding onto the previous record's
                            // time.
                            Time = new DateTime(1970, 1, 1);
                            byte[] msec_1 = new byte[8];
                            // Saved so the later pass can seek back to this record and skip its
                            // 12-byte header to reach the payload.
                            dataStruct.byCurrent = pos;
                            // pos is a uint and widens to long for Seek, so offsets above the
                            // signed 32-bit range stay positive.
                            fs.Seek(pos, SeekOrigin.Begin);

                            // A Read that returns zero bytes means the stream is at its end. The
                            // chain then stops quietly, without reaching the catch and its message
                            // box.
                            int ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            // pos now holds the next record's offset, while the payload below is
                            // read from the stream position. The Seek at the top of the loop
                            // realigns to the next header however much of the payload a branch
                            // read.
                            pos = BitConverter.ToUInt32(usec, 0);

                            ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            // byType is stored next to byCurrent so that the later pass can pick
                            // each indexed record's layout without rereading its header.
                            dataType = BitConverter.ToUInt32(usec, 0);
                            dataStruct.byType = dataType;

                            ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            // Payload length after the 12-byte header. Only the instrument, setup
                            // and 0xA200002A branches use it; the other branches read a fixed
                            // layout, and events carry their own block lengths.
                            len = BitConverter.ToUInt32(usec, 0);

                            //instrument
                            if (dataType == 0xA1000001)
                            {
                                // Checked before allocating, so a corrupt length throws into the
                                // outer catch instead of sizing a buffer past the end of the file.
                                EnsureWithinFile(fs, len);
                                // The whole payload becomes the instrument text, so a later
                                // instrument record in the chain overwrites strInst.
                                byte[] instBuff = new byte[len];
                                fs.Read(instBuff, 0, (int)len);
                                // Decoded with Encoding.Default, so the text comes out as written
                                // only when the file uses that encoding.
                                pqa2data.strInst = System.Text.Encoding.Default.GetString(instBuff);
                            }
                            else if (dataType == 0xA2000001)
                            {
                                // Only the 0xA2000001 instrument record sets bSA2100, and only
                                // this branch derives the time zone from the instrument text. The
                                // 0xA1000001 branch stores the text and nothing more.
                                bSA2100 = true;
                                EnsureWithinFile(fs, len);
                                byte[] instBuff = new byte[len];
                                fs.Read(instBuff, 0, (int)len);
                                pqa2data.strInst = System.Text.Encoding.Default.GetString(instBuff);
                                //Instrument信息， 获取RTC date方式

                                string[] sArray = pqa2data.strInst.Split('\n');
                                // Index 5 is the sixth line of the instrument text, and this
                                // branch converts it into a time zone. With five or fewer lines
                                // the zone settings keep whatever values they already had.
                                if (sArray.Length > 5)
                                {
                                    //GMT+08:00  MF1
                                    if (sArray[5] != "")
                                    {
                                        // Stays 0 unless the remainder has the exact 9-character
                                        // form. A 0 left this way is still compared with the local
                                        // offset like any parsed value.
                                        double timezone = 0;
                                        // Drops the first six characters of the line. A
                                        // 9-character remainder such as "GMT+08:00" yields 8 +
                                        // 0/60 = 8.0, and "GMT-05:30" yields -5.5. Any other
                                        // length leaves timezone at 0. A line shorter than six
                                        // characters throws into the outer catch.
                                        string strtimezone = sArray[5].Substring(6, sArray[5].Length - 6);
                                        if (strtimezone.Length == 9)
                                        {
                                            // Drops the first four characters of the remainder,
                                            // the prefix and the sign, which leaves the hh:mm
                                            // part: "GMT+08:00" becomes "08:00".
                                            string strtimezone1 = strtimezone.Substring(4, strtimezone.Length - 4);
                                            // Splits the hours from the minutes. The minutes are
                                            // divided by 60, so "05:30" adds 0.5 to 5.
                                            string[] sArray1 = strtimezone1.Split(':');
                                            double timezone1 = Convert.ToDouble(sArray1[0]) + Convert.ToDouble(sArray1[1]) / 60; //将时区值转换成double类型
                                            // The sign is the fourth character of the remainder.
                                            // Anything other than '+' counts as negative, so a
                                            // remainder "GMT 08:00" yields -8.
                                            if (strtimezone.Substring(3, 1) == "+")
                                                timezone = timezone1;
                                            else
                                                timezone = -timezone1;
                                        }
                                        // The INI file is written only if it already exists; the
                                        // Form_main fields are updated either way.
                                        IniFiles iniFile = new IniFiles(Form_main.strDir + "\\MyConfig.INI");//修改配置文件内容

                                        //当时区值等于当前系统的时区时，将bSetTimezone属性设置为假
                                        if (timezone == TimeZoneInfo.Local.BaseUtcOffset.TotalHours)
                                        {
                                            // BaseUtcOffset is the zone's standard offset without
                                            // daylight saving. A PC in a +1 zone therefore
                                            // compares equal to 1 even while daylight saving is in
                                            // effect.
                                            if (iniFile.ExistINIFile())
                                                iniFile.WriteBool("TimezoneSetting", "bSetManual", false);

                                            // bSetTimezone and dTimeZone are read at every later
                                            // timestamp conversion, including those further down
                                            // this same chain. Records that come before the
                                            // instrument record are therefore converted with the
                                            // previous setting.
                                            Form_main.bSetTimezone = false;
                                        }
                                        else  //当时区值不等于当前系统的时区时，将bSetTimezone属性设置为真
                                        {
                                            if (iniFile.ExistINIFile())
                                            {
                                                // Both values go into the TimezoneSetting section of
                                                // the INI file, which happens only when that file
                                                // already exists.
                                                iniFile.WriteBool("TimezoneSetting", "bSetManual", true);
                                                // F2 keeps two decimals: 8 is stored as "8.00" and
                                                // -5.5 as "-5.50".
                                                iniFile.WriteString("TimezoneSetting", "timeZone", timezone.ToString("F2"));
                                            }
                                            // dTimeZone changes only on this branch. On the
                                            // matching branch it keeps its old value, which every
                                            // conversion ignores while bSetTimezone is false.
                                            Form_main.bSetTimezone = true;
                                            Form_main.dTimeZone = timezone;
                                        }
                                    }
                                    // Goes straight to the next record; taken only when the
                                    // instrument text has more than five lines.
                                    continue;
                                }
                            }
                            //setup
                            else if (dataType == 0xA1000010 || dataType == 0xA2000010)
                            {
                                // Same bound check as the instrument record, done before the
                                // buffer is sized from len.
                                EnsureWithinFile(fs, len);
                                byte[] ms2Setup = new byte[len];
                                fs.Read(ms2Setup, 0, (int)len);
                                // The setup text is kept whole in strSetup and then scanned line
                                // by line for three keys.
                                pqa2data.strSetup = System.Text.Encoding.Default.GetString(ms2Setup);

                                string[] sArray = pqa2data.strSetup.Split('\n');
                                // Each line is tested for Fnom, Unom and Join in that order, and
                                // only the first key it contains is handled. Lines with none of
                                // the keys are ignored, and a setup without a Join line leaves
                                // every channel flag cleared.
                                for (int i = 0; i < sArray.Length; i++)
                                {
                                    if (sArray[i].Contains("Fnom"))
                                    {
                                        // Values sit after the first six characters of the line.
                                        // Trim removes any 'H' and 'z' characters from both ends,
                                        // so a remainder "50Hz" parses as 50; Unom likewise drops
                                        // 'V'.
                                        string strFnom = sArray[i].Substring(6, sArray[i].Length - 6);
                                        // Convert.ToSingle uses the current culture's number
                                        // format. A line shorter than six characters, or a value
                                        // that fails to parse, throws into the outer catch and
                                        // ends the pass.
                                        fFnom = Convert.ToSingle(strFnom.Trim(new char[] { 'H', 'z' }));
                                    }
                                    else if (sArray[i].Contains("Unom"))
                                    {
                                        string strUnom = sArray[i].Substring(6, sArray[i].Length - 6);
                                        // Trim removes only 'V' characters from the ends, so a
                                        // remainder "230V" parses as 230. Text that still fails to
                                        // parse throws into the outer catch.
                                        fUnom = Convert.ToSingle(strUnom.Trim(new char[] { 'V' }));
                                    }
                                    else if (sArray[i].Contains("Join"))
                                    {
                                        // The mode number is the text between the sixth character
                                        // and the first underscore. A line with no underscore
                                        // gives a negative length and throws into the outer catch.
                                        string strJoin = sArray[i].Substring(6, sArray[i].IndexOf('_') - 6);
                                        // Convert.ToInt32 accepts surrounding white space and a
                                        // sign but throws on any other non-digit text, which lands
                                        // in the outer catch.
                                        int nJoinMode = Convert.ToInt32(strJoin);

                                        // joinMode is kept for the power and energy branches
                                        // further down the chain, which test it again for each
                                        // record they meet.
                                        joinMode = nJoinMode;

                                        // Channel table by wiring mode: 1, 7 and 9 use all four;
                                        // 2, 4, 8 and 10 use 0 to 2; 3 uses 0 and 3; 5 uses 0, 1
                                        // and 3; 6 uses 0 only. Other values mark none.
                                        if (nJoinMode == 1 ||
                                            nJoinMode == 7 ||
                                            nJoinMode == 9)
                                        {
                                            bChlExit[0] = true;
                                            bChlExit[1] = true;
                                            bChlExit[2] = true;
                                            bChlExit[3] = true;
                                        }
                                        else if (nJoinMode == 2 ||
                                            nJoinMode == 4 ||
                                            nJoinMode == 8 ||
                                            nJoinMode == 10)
                                        {
                                            // Channel 3 stays absent in these modes, so the
                                            // average, harmonic and event-wave reads take three
                                            // channels per record.
                                            bChlExit[0] = true;
                                            bChlExit[1] = true;
                                            bChlExit[2] = true;
                                        }
                                        else if (nJoinMode == 3)
                                        {
                                            // Modes 3 and 5 leave out channel 2 but keep channel
                                            // 3. The event RMS count below ignores channel 3,
                                            // while the average, harmonic and event-wave reads
                                            // include it.
                                            bChlExit[0] = true;
                                            bChlExit[3] = true;
                                        }
                                        else if (nJoinMode == 5)
                                        {
                                            bChlExit[0] = true;
                                            bChlExit[1] = true;
                                            bChlExit[3] = true;
                                        }
                                        else if (nJoinMode == 6)
                                        {
                                            bChlExit[0] = true;
                                        }

                                        // Only channels 0 to 2 count toward the event RMS rows,
                                        // and each gets two rows, 2i and 2i+1. Mode 1 gives 6
                                        // rows, mode 5 gives 4, modes 3 and 6 give 2, and any mode
                                        // outside the table gives 0. nRmsRows is local to this
                                        // pass, so an event record read before the setup record
                                        // sees 0.
                                        if (bChlExit[0])
                                        {
                                            nRmsRows++;
                                        }
                                        if (bChlExit[1])
                                        {
                                            nRmsRows++;
                                        }
                                        if (bChlExit[2])
                                        {
                                            nRmsRows++;
                                        }
                                        nRmsRows = 2 * nRmsRows;

                                        // bShow12 is false for modes 1, 3, 5, 7 and 9 and true for
                                        // every other value.
                                        if (nJoinMode == 1 ||
                                            nJoinMode == 3 ||
                                            nJoinMode == 5 ||
                                            nJoinMode == 7 ||
                                            nJoinMode == 9)
                                        {
                                            // bShow12 depends only on the mode number. It is left
                                            // unchanged when the setup has no Join line.
                                            bShow12 = false;
                                        }
                                        else
                                        {
                                            bShow12 = true;
                                        }

                                        // power
                                        if (nJoinMode == 1 ||
                                            nJoinMode == 7 ||
                                            nJoinMode == 9)
                                        {
                                            // For every mode the power flags match bChlExit,
                                            // except modes 2, 4, 8 and 10.
                                            bChlExitOfPower[0] = true;
                                            bChlExitOfPower[1] = true;
                                            bChlExitOfPower[2] = true;
                                            bChlExitOfPower[3] = true;
                                        }
                                        else if (nJoinMode == 2 ||
                                            nJoinMode == 4 ||
                                            nJoinMode == 8 ||
                                            nJoinMode == 10)
                                        {
                                            // These modes mark only channel 3 here, while bChlExit
                                            // marks 0 to 2. Later power and energy records of
                                            // certain types raise all four.
                                            bChlExitOfPower[3] = true;
                                        }
                                        else if (nJoinMode == 3)
                                        {
                                            bChlExitOfPower[0] = true;
                                            bChlExitOfPower[3] = true;
                                        }
                                        else if (nJoinMode == 5)
                                        {
                                            bChlExitOfPower[0] = true;
                                            bChlExitOfPower[1] = true;
                                            bChlExitOfPower[3] = true;
                                        }
                                        else if (nJoinMode == 6)
                                        {
                                            bChlExitOfPower[0] = true;
                                        }


                                        // This pass only sets bUnbalance entries and never clears
                                        // them. Modes other than those listed hide the Unbalance
                                        // tab.
                                        if (nJoinMode == 1 || nJoinMode == 9)
                                        {
                                            bUnbalance[0] = true;
                                            bUnbalance[1] = true;
                                            bUnbalance[2] = true;
                                            bUnbalance[3] = true;
                                        }
                                        else if (nJoinMode == 2 || nJoinMode == 4 || nJoinMode == 8 || nJoinMode == 10)
                                        {
                                            bUnbalance[0] = true;
                                            bUnbalance[2] = true;
                                        }
                                        else
                                        {
                                            // The tab is hidden for modes 3, 5, 6 and 7 and for
                                            // any value outside the table. Nothing in this method
                                            // makes it visible again.
                                            superTabItem_Unbalance.Visible = false;
                                        }
                                    }


                                }
                            }
                            //Start time
                            else if (dataType == 0xA1000018 || dataType == 0xA2000018)
                            {
                                // The start-time payload is one 4-byte value, read from the stream
                                // position right after the header.
                                fs.Read(usec, 0, 4);
                                // Four-byte signed seconds since 1970-01-01; len is not consulted.
                                long sec = BitConverter.ToInt32(usec, 0);
                                // Time was reset to the base at the top of the loop, so the
                                // seconds are counted from 1970-01-01.
                                Time = Time.AddSeconds((double)sec);
                                // The 1970-01-01 base has an unspecified Kind, which ToLocalTime
                                // treats as UTC, so the PC's zone rules apply. Otherwise the
                                // recorded offset is added as a fixed shift: with sec 3600 and
                                // dTimeZone 8 the start time is 1970/01/01 09:00:00. Every
                                // timestamp below follows the same rule.
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                // Both the DateTime and its string are stored, and a later
                                // start-time record in the chain overwrites them.
                                pqa2data.dtStartTime = Time;
                                pqa2data.strStartTime = Time.ToString("yyyy/MM/dd HH:mm:ss");
                                funHandle tHandle = new funHandle(Form_main.progressForm.SetProgressValue);
                                // Progress is set to 1 once the start time is read.
                                this.Invoke(tHandle, new object[] { 1 });
                            }
                            //End time
                            else if (dataType == 0xA1000019 || dataType == 0xA2000019)
                            {
                                // Same four-byte seconds layout and time-zone rule as the start
                                // time, but this record does not report progress.
                                fs.Read(usec, 0, 4);
                                long sec = BitConverter.ToInt32(usec, 0);
                                Time = Time.AddSeconds((double)sec);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                pqa2data.dtEndTime = Time;
                                pqa2data.strEndTime = Time.ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            //Integrator coefficients
                            else if (dataType == 0xA1000011 || dataType == 0xA2000011)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    fs.Read(usec, 0, 4);
                                    chlFactorU[j] = BitConverter.ToSingle(usec, 0);
                                }

                                for (int j = 0; j < 4; j++)
                                {
                                    fs.Read(usec, 0, 4);
                                    chlFactorI[j] = BitConverter.ToSingle(usec, 0);
                                }

                                for (int j = 0; j < 4; j++)
                                {
                                    fs.Read(usec, 0, 4);
                                    chlFactorEnergy[j] = BitConverter.ToSingle(usec, 0);
                                }
                            }
                            //General
                            else if (dataType == 0xA1000020 || dataType == 0xA1000060 || dataType == 0xA10000A0 ||
                                dataType == 0xA2000020 || dataType == 0xA2000060 || dataType == 0xA20000A0)
                            {
                                // Trend records are indexed here by position and type; only their
                                // time is read in this pass, so result holds the last one's.
                                bCommon = true;
                                // General records carry their time as int64 milliseconds right
                                // after the header. The rest of the payload is read only in the
                                // average pass.
                                fs.Read(msec, 0, 8);
                                Time = Time.AddMilliseconds(BitConverter.ToInt64(msec, 0));
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                result = Time;

                                // The entry lets the average pass seek back to this record.
                                // Nothing past the time is read here.
                                listDS_General.Add(dataStruct);
                            }
                            //Power
                            else if (dataType == 0xA1000021 || dataType == 0xA1000061 || dataType == 0xA10000A1 ||
                                dataType == 0xA2000021 || dataType == 0xA2000061 || dataType == 0xA20000A1)
                            {
                                // Power records are only indexed. Their payload is not read
                                // anywhere in this method.
                                bPower1 = true;
                                listDS_Power.Add(dataStruct);
                            }
                            //PowerT
                            else if (dataType == 0xA100002B || dataType == 0xA100002C || dataType == 0xA100002D)
                            {
                                // Goes into the same list as plain power records but sets bPowerT
                                // instead of bPower1. byType is what tells the two kinds apart
                                // within listDS_Power.
                                bPowerT = true;
                                listDS_Power.Add(dataStruct);
                            }
                            else if (dataType == 0xA200002B || dataType == 0xA200002C || dataType == 0xA200002D)
                            {
                                // Raises all four power channels in modes 2, 4, 8 and 10, where
                                // the setup marked only channel 3. joinMode comes from the setup
                                // record, so this takes effect only when setup precedes these
                                // records in the chain.
                                if (joinMode == 2 || joinMode == 4 || joinMode == 8 || joinMode == 10)
                                {
                                    bChlExitOfPower[0] = true;
                                    bChlExitOfPower[1] = true;
                                    bChlExitOfPower[2] = true;
                                    bChlExitOfPower[3] = true;
                                }
                                bPowerT = true;
                                listDS_Power.Add(dataStruct);
                            }
                            else if (dataType == 0xA100002E || dataType == 0xA100002F || dataType == 0xA1000039)
                            {
                                // The A1 types 0xA100002E, 0xA100002F and 0xA1000039 apply the
                                // same raise of all four power channels as the A2 PowerT types
                                // above, and they also go into listDS_Power.
                                if (joinMode == 2 || joinMode == 4 || joinMode == 8 || joinMode == 10)
                                {
                                    bChlExitOfPower[0] = true;
                                    bChlExitOfPower[1] = true;
                                    bChlExitOfPower[2] = true;
                                    bChlExitOfPower[3] = true;
                                }
                                bPowerT = true;
                                listDS_Power.Add(dataStruct);

                            }
                            //Energy
                            else if (dataType == 0xA1000022 || dataType == 0xA2000022)
                            {
                                // Energy records are only indexed. Their payload is not read in
                                // this method.
                                bEnergy = true;
                                listDS_Energy.Add(dataStruct);
                            }
                            else if (dataType == 0xA200002E)
                            {
                                // 0xA200002E goes into the energy list, while 0xA100002E, with the
                                // same low byte, was caught by the power branch above.
                                if (joinMode == 2 || joinMode == 4 || joinMode == 8 || joinMode == 10)
                                {
                                    bChlExitOfPower[0] = true;
                                    bChlExitOfPower[1] = true;
                                    bChlExitOfPower[2] = true;
                                    bChlExitOfPower[3] = true;
                                }
                                bEnergy = true;
                                listDS_Energy.Add(dataStruct);
                            }
                            else if (dataType == 0xA100003A)
                            {
                                // 0xA100003A gets the same handling: the channel raise for modes
                                // 2, 4, 8 and 10, and an entry in the energy list.
                                if (joinMode == 2 || joinMode == 4 || joinMode == 8 || joinMode == 10)
                                {
                                    bChlExitOfPower[0] = true;
                                    bChlExitOfPower[1] = true;
                                    bChlExitOfPower[2] = true;
                                    bChlExitOfPower[3] = true;
                                }
                                bEnergy = true;
                                listDS_Energy.Add(dataStruct);
                            }
                            //UnbalanceTabItem
                            else if (dataType == 0xA1000023 || dataType == 0xA1000062 || dataType == 0xA10000A2 ||
                                dataType == 0xA2000023 || dataType == 0xA2000062 || dataType == 0xA20000A2)
                            {
                                // Unbalance trend records are indexed into listDS_Unbanlance with
                                // bUnbalanceTabItem set. No payload is read.
                                bUnbalanceTabItem = true;
                                listDS_Unbanlance.Add(dataStruct);
                            }
                            //transient
                            else if (dataType == 0xA1000025 || dataType == 0xA2000025)
                            {
                                bTransient = true;
                                WaveTransient wave = new WaveTransient();
                                fs.Read(msec, 0, 8);
                                // Unlike general records, the transient time is a double of
                                // milliseconds added to the 1970 base.
                                double msec_wave = BitConverter.ToDouble(msec, 0);
                                Time = Time.AddMilliseconds(msec_wave);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                wave.time = Time;
                                fs.Read(usec, 0, 4);
                                // Frequency as a 4-byte float that follows the time directly.
                                wave.freq = BitConverter.ToSingle(usec, 0);
                                fs.Read(usec, 0, 4);
                                // The top byte holds the channel, and the shift is arithmetic, so
                                // a set top bit gives a negative value. Bits 4 to 15 hold the
                                // offset with the low four bits cleared: 0x02001234 gives nChl 2
                                // and nOffset 0x1230.
                                wave.nChl = BitConverter.ToInt32(usec, 0) >> 24;
                                wave.nOffset = BitConverter.ToInt32(usec, 0) & 0xFFF0;

                                // Fixed payload: an 8-byte double of milliseconds, a float
                                // frequency, the packed int, then 600 int16 samples, 1216 bytes in
                                // all. len is not consulted.
                                wave.wave = new short[600 * 1];
                                // 2-byte scratch for one int16 sample. Each of the 600 samples
                                // takes its own Read call.
                                byte[] shortbuf = new byte[2];
                                for (int j = 0; j < 600; j++)
                                {
                                    fs.Read(shortbuf, 0, 2);
                                    wave.wave[j] = BitConverter.ToInt16(shortbuf, 0);
                                }
                                listWaveTransient.Add(wave);
                            }
                            //pst
                            else if (dataType == 0xA1000026 || dataType == 0xA2000026)
                            {
                                // Pst and Plt records share listDS_Flicker, and byType is what
                                // tells them apart in that list.
                                bPst = true;

                                listDS_Flicker.Add(dataStruct);
                            }
                            //plt
                            else if (dataType == 0xA1000027 || dataType == 0xA2000027)
                            {
                                bPlt = true;
                                listDS_Flicker.Add(dataStruct);
                            }
                            //Freq10
                            else if (dataType == 0xA1000028 || dataType == 0xA1000063 || dataType == 0xA10000A3 ||
                                dataType == 0xA2000028 || dataType == 0xA2000063 || dataType == 0xA20000A3)
                            {
                                bFreq10 = true;
                                fs.Read(msec, 0, 8);
                                // Freq10 time is int64 milliseconds, the same encoding as general
                                // records.
                                long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                                Time = Time.AddMilliseconds(msec_freq10);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }

                                // Each Freq10 record overwrites result_3, so after the chain it
                                // holds the last one's time. With no Freq10 records it stays at
                                // DateTime's default, 0001/01/01 00:00:00.
                                result_3 = Time;
                                listDS_Freq.Add(dataStruct);
                            }
                            //Freq
                            else if (dataType == 0xA1000029 || dataType == 0xA1000064 || dataType == 0xA10000A4 ||
                                dataType == 0xA2000029 || dataType == 0xA2000064 || dataType == 0xA20000A4)
                            {
                                // Freq records share listDS_Freq with Freq10 records. They set
                                // bFreq, and no time is read for them.
                                bFreq = true;
                                listDS_Freq.Add(dataStruct);
                            }
                            //Event
                            else if (dataType == 0xA1010083 || dataType == 0xA2010083)
                            {
                                // Event payload in order: phase, type, isEnd (any nonzero is
                                // true), level, and start and end times as int64 milliseconds.
                                // Then come the first RMS block with its byte length and a second
                                // block with its own length.
                                try
                                {
                                    // bEvent is set before any field is read, so it stays true
                                    // even when the catch below drops the record.
                                    bEvent = true;
                                    EventTrend curEventTrend = new EventTrend();

                                    fs.Read(usec, 0, 4);
                                    // The fields come at consecutive stream positions after the
                                    // header. Each Read fills usec or msec before the bytes are
                                    // decoded.
                                    curEventTrend.phase = BitConverter.ToInt32(usec, 0);
                                    fs.Read(usec, 0, 4);
                                    // The int is cast to EVENT_TYPE without a range check, so an
                                    // undefined number is kept as that numeric value.
                                    curEventTrend.type = (data_struct.EVENT_TYPE)BitConverter.ToInt32(usec, 0);
                                    fs.Read(usec, 0, 4);
                                    int isEnd = BitConverter.ToInt32(usec, 0);
                                    curEventTrend.isEnd = Convert.ToBoolean(isEnd);
                                    fs.Read(usec, 0, 4);
                                    curEventTrend.level = BitConverter.ToSingle(usec, 0);
                                    fs.Read(msec, 0, 8);
                                    long msec_Event = BitConverter.ToInt64(msec, 0);
                                    Time = Time.AddMilliseconds(msec_Event);
                                    if (Form_main.bSetTimezone == false)
                                    {
                                        Time = Time.ToLocalTime();
                                    }
                                    else
                                    {
                                        Time = Time.AddHours(Form_main.dTimeZone);
                                    }
                                    // Formatted with milliseconds, unlike the recording's start
                                    // and end times, which leave them out.
                                    curEventTrend.startTime = Time.ToString("yyyy/MM/dd HH:mm:ss.fff");

                                    fs.Read(msec, 0, 8);
                                    msec_Event = BitConverter.ToInt64(msec, 0);
                                    // Time already carries the start offset, so it is reset to the
                                    // base before the end offset is added.
                                    Time = new DateTime(1970, 1, 1);
                                    Time = Time.AddMilliseconds(msec_Event);
                                    if (Form_main.bSetTimezone == false)
                                    {
                                        Time = Time.ToLocalTime();
                                    }
                                    else
                                    {
                                        Time = Time.AddHours(Form_main.dTimeZone);
                                    }
                                    curEventTrend.endTime = Time.ToString("yyyy/MM/dd HH:mm:ss.fff");

                                    fs.Read(usec, 0, 4);
                                    // rms_len is a signed int from the file. A negative value, or
                                    // one past the remaining bytes, throws at the check below and
                                    // drops only this event.
                                    curEventTrend.rms_len = BitConverter.ToInt32(usec, 0);
                                    EnsureWithinFile(fs, curEventTrend.rms_len);

                                    // Each RMS point is 12 bytes: an 8-byte millisecond timestamp
                                    // plus a 4-byte float. So rms_len / 12 is the point count,
                                    // which integer division spreads over nRmsRows rows. With
                                    // three channels (6 rows) and rms_len 720 there are 60 points,
                                    // 10 per row. A zero nRmsRows throws here, and the event's
                                    // catch drops the record.
                                    int len_1 = curEventTrend.rms_len / 12;
                                    curEventTrend.rms_nEveryCHl = len_1 / nRmsRows;

                                    // A points-per-row count of 0 gives an array with no columns.
                                    // No points are then read, and the second length follows at
                                    // once.
                                    curEventTrend.rms = new EventRms[nRmsRows, curEventTrend.rms_nEveryCHl];

                                    // Rows 2i and 2i+1 belong to channel i. This fits the array
                                    // because every mode in the table marks its present channels
                                    // among 0 to 2 contiguously from channel 0. The first block
                                    // fills row 2i and the second row 2i+1, each with
                                    // rms_nEveryCHl points of 12 bytes.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        // Channel 3 is never read into the RMS rows, whatever the
                                        // mode.
                                        if (bChlExit[i] == true)
                                        {
                                            for (int ii = 0; ii < curEventTrend.rms_nEveryCHl; ii++)
                                            {
                                                fs.Read(msec, 0, 8);
                                                msec_Event = BitConverter.ToInt64(msec, 0);
                                                Time = new DateTime(1970, 1, 1);
                                                Time = Time.AddMilliseconds(msec_Event);
                                                if (Form_main.bSetTimezone == false)
                                                {
                                                    Time = Time.ToLocalTime();
                                                }
                                                else
                                                {
                                                    Time = Time.AddHours(Form_main.dTimeZone);
                                                }
                                                // Each point's time is converted on its own from the
                                                // 1970 base, so a row's times do not depend on the
                                                // event's start time.
                                                curEventTrend.rms[2 * i, ii].dt = Time;

                                                fs.Read(usec, 0, 4);
                                                curEventTrend.rms[2 * i, ii].value = BitConverter.ToSingle(usec, 0);
                                            }

                                            for (int ii = 0; ii < curEventTrend.rms_nEveryCHl; ii++)
                                            {
                                                fs.Read(msec, 0, 8);
                                                msec_Event = BitConverter.ToInt64(msec, 0);
                                                Time = new DateTime(1970, 1, 1);
                                                Time = Time.AddMilliseconds(msec_Event);
                                                if (Form_main.bSetTimezone == false)
                                                {
                                                    Time = Time.ToLocalTime();
                                                }
                                                else
                                                {
                                                    Time = Time.AddHours(Form_main.dTimeZone);
                                                }
                                                curEventTrend.rms[2 * i + 1, ii].dt = Time;
                                                fs.Read(usec, 0, 4);
                                                curEventTrend.rms[2 * i + 1, ii].value = BitConverter.ToSingle(usec, 0);
                                            }
                                        }
                                    }


                                    // Read right after the last point read, not at an offset taken
                                    // from rms_len, so the first block must hold exactly nRmsRows
                                    // × rms_nEveryCHl points. With 6 rows and rms_len 732 there
                                    // are 61 points and 10 per row, so 60 are read and the 12
                                    // bytes left over would be read as rms_len2.
                                    fs.Read(usec, 0, 4);
                                    curEventTrend.rms_len2 = BitConverter.ToInt32(usec, 0);
                                    EnsureWithinFile(fs, curEventTrend.rms_len2);
                                    // A second block length of 0 leaves rms2 and rms2_nEveryCHl
                                    // unassigned.
                                    if (curEventTrend.rms_len2 != 0)
                                    {
                                        // Same division as the first block: rms_len2 / 12 points
                                        // spread over nRmsRows rows, with the remainder dropped.
                                        int len_2 = curEventTrend.rms_len2 / 12;
                                        curEventTrend.rms2_nEveryCHl = len_2 / nRmsRows;

                                        curEventTrend.rms2 = new EventRms[nRmsRows, curEventTrend.rms2_nEveryCHl];

                                        for (int i = 0; i < 3; i++)
                                        {
                                            if (bChlExit[i] == true)
                                            {
                                                for (int ii = 0; ii < curEventTrend.rms2_nEveryCHl; ii++)
                                                {
                                                    fs.Read(msec, 0, 8);
                                                    msec_Event = BitConverter.ToInt64(msec, 0);
                                                    Time = new DateTime(1970, 1, 1);
                                                    Time = Time.AddMilliseconds(msec_Event);
                                                    if (Form_main.bSetTimezone == false)
                                                    {
                                                        Time = Time.ToLocalTime();
                                                    }
                                                    else
                                                    {
                                                        Time = Time.AddHours(Form_main.dTimeZone);
                                                    }
                                                    curEventTrend.rms2[2 * i, ii].dt = Time;

                                                    fs.Read(usec, 0, 4);
                                                    curEventTrend.rms2[2 * i, ii].value = BitConverter.ToSingle(usec, 0);
                                                }

                                                for (int ii = 0; ii < curEventTrend.rms2_nEveryCHl; ii++)
                                                {
                                                    fs.Read(msec, 0, 8);
                                                    msec_Event = BitConverter.ToInt64(msec, 0);
                                                    Time = new DateTime(1970, 1, 1);
                                                    Time = Time.AddMilliseconds(msec_Event);
                                                    if (Form_main.bSetTimezone == false)
                                                    {
                                                        Time = Time.ToLocalTime();
                                                    }
                                                    else
                                                    {
                                                        Time = Time.AddHours(Form_main.dTimeZone);
                                                    }
                                                    curEventTrend.rms2[2 * i + 1, ii].dt = Time;

                                                    fs.Read(usec, 0, 4);
                                                    curEventTrend.rms2[2 * i + 1, ii].value = BitConverter.ToSingle(usec, 0);
                                                }
                                            }
                                        }
                                    }
                                    // Added only after both blocks parse, so a failure anywhere
                                    // above leaves listEventTrend unchanged.
                                    listEventTrend.Add(curEventTrend);
                                }
                                catch (Exception ex)
                                {
                                    // A failure here drops only this event. pos already points to
                                    // the next record, so parsing continues with it.
                                    MessageBox.Show(ex.Message);
                                    continue;
                                }

                            }
                            //Event Wave
                            else if (dataType == 0xA100002A)
                            {
                                bEventWave = true;
                                EventWave eventWave = new EventWave();

                                fs.Read(msec, 0, 8);
                                double msec_Event = BitConverter.ToDouble(msec, 0);
                                Time = Time.AddMilliseconds(msec_Event);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                eventWave.time = Time;

                                // There are four slots whatever the mode. Slots for absent
                                // channels keep default values with no sample arrays.
                                eventWave.wave = new chlWave[4];
                                for (int i = 0; i < 4; i++)
                                {
                                    if (bChlExit[i] == true)
                                    {
                                        eventWave.wave[i].waveU = new short[128 * 16];
                                        eventWave.wave[i].waveI = new short[128 * 16];

                                        byte[] shortbuf = new byte[2];
                                        for (int j = 0; j < 128 * 16; j++)
                                        {
                                            fs.Read(shortbuf, 0, 2);
                                            eventWave.wave[i].waveU[j] = BitConverter.ToInt16(shortbuf, 0);
                                        }
                                        for (int j = 0; j < 128 * 16; j++)
                                        {
                                            fs.Read(shortbuf, 0, 2);
                                            eventWave.wave[i].waveI[j] = BitConverter.ToInt16(shortbuf, 0);
                                        }
                                    }

                                }
                                listEventWave.Add(eventWave);

                            }
                            else if (dataType == 0xA200002A)
                            {
                                // The A2 event-wave type uses the same time field, but its sample
                                // count per channel is derived from len instead of being fixed.
                                bEventWave = true;
                                EventWave eventWave = new EventWave();

                                fs.Read(msec, 0, 8);
                                double msec_Event = BitConverter.ToDouble(msec, 0);
                                Time = Time.AddMilliseconds(msec_Event);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                eventWave.time = Time;

                                // Counts all four channels, including channel 3, for the
                                // sample-count division below.
                                int nDataLen = 0;
                                for (int i = 0; i < 4; i++)
                                {
                                    if (bChlExit[i] == true)
                                    {
                                        nDataLen++;
                                    }
                                }

                                // The timestamp is already consumed, so only len - 8 bytes must
                                // remain. A len below 8 gives a negative length and throws.
                                EnsureWithinFile(fs, (long)len - 8);
                                int n = (int)(len - 8) / nDataLen / 2 / 2;

                                eventWave.wave = new chlWave[4];
                                for (int i = 0; i < 4; i++)
                                {
                                    if (bChlExit[i] == true)
                                    {
                                        eventWave.wave[i].waveU = new short[n];
                                        eventWave.wave[i].waveI = new short[n];
                                        byte[] shortbuf = new byte[2];
                                        for (int j = 0; j < n; j++)
                                        {
                                            fs.Read(shortbuf, 0, 2);
                                            eventWave.wave[i].waveU[j] = BitConverter.ToInt16(shortbuf, 0);
                                        }
                                        for (int j = 0; j < n; j++)
                                        {
                                            fs.Read(shortbuf, 0, 2);
                                            eventWave.wave[i].waveI[j] = BitConverter.ToInt16(shortbuf, 0);
                                        }
                                    }

                                }
                                listEventWave.Add(eventWave);
                            }
                            //Signaling
                            else if (dataType == 0xA1000038 || dataType == 0xA2000038 ||
                                dataType == 0xA100006D || dataType == 0xA10000AD || dataType == 0xA200006D || dataType == 0xA20000AD)
                            {
                                // Signaling records are indexed into listDS_Signal. A type that
                                // matches none of the branches is passed over without any effect.
                                bSignaling = true;
                                listDS_Signal.Add(dataStruct);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other parse failure shows the message and breaks out of the thread
                        // loop, so no progress update or updateBRun call follows.
                        MessageBox.Show(iCount.ToString() + ex.Message);
                        break;
                    }

                    // strVoltEndTime is written only when general records were found.
                    if (bCommon == true)
                    {
                        // Formatted without milliseconds. With no general records the field keeps
                        // its previous value.
                        pqa2data.strVoltEndTime = result.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    // Written even when no Freq10 record exists, unlike strVoltEndTime.
                    pqa2data.strFreq10EndTime = result_3.ToString("yyyy/MM/dd HH:mm:ss");
                }

                funHandle tHandle1 = new funHandle(Form_main.progressForm.SetProgressValue);
                // Marks the end of the Common.pqa2 chain; only the average and harmonic passes
                // remain.
                this.Invoke(tHandle1, new object[] { 50 });

                #region Average Voltage
                //Average Voltage
                using (FileStream fs = new FileStream(strFolderPath + "\\Common.pqa2", FileMode.Open, FileAccess.Read))
                {
                    // Only types 0xA1000020 and 0xA2000020 are read here; the other general types
                    // collected in listDS_General are passed over.
                    for (int i = 0; i < listDS_General.Count; i++)
                    {
                        // Each record's time starts again from the 1970 base.
                        DateTime Time = new DateTime(1970, 1, 1);
                        dataType = listDS_General[i].byType;
                        // The stored uint offset is widened to long for the absolute seek.
                        fs.Seek((long)listDS_General[i].byCurrent, SeekOrigin.Begin);
                        // byCurrent is the record start, so skipping the 12-byte header lands on
                        // the timestamp.
                        fs.Seek(12, SeekOrigin.Current);
                        byte[] msec = new byte[8];

                        // A1 layout: int64 milliseconds directly followed by the channel fields.
                        if (dataType == 0xA1000020)
                        {
                            fs.Read(msec, 0, 8);
                            long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                            Time = Time.AddMilliseconds(msec_freq10);
                            if (Form_main.bSetTimezone == false)
                            {
                                Time = Time.ToLocalTime();
                            }
                            else
                            {
                                Time = Time.AddHours(Form_main.dTimeZone);
                            }
                            // dtAvgCommonList gets one time for each 0xA1000020 or 0xA2000020
                            // record, in chain order. The harmonic passes pair with it by
                            // position.
                            dtAvgCommonList.Add(Time);

                            // Per present channel the reads take 13 floats: the 1st goes to U, the
                            // 5th to I, and the rest are skipped, 52 bytes per channel. Absent
                            // channels are not read, so the offsets depend on bChlExit from the
                            // setup record.
                            for (int ii = 0; ii < 4; ii++)
                            {
                                if (bChlExit[ii])
                                {
                                    fs.Read(usec, 0, 4);
                                    // The float goes through ToString and float.Parse, both in the
                                    // current culture, before it is stored.
                                    dataAvgCommonListU[ii].Add(float.Parse(BitConverter.ToSingle(usec, 0).ToString()));

                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    dataAvgCommonListI[ii].Add(float.Parse(BitConverter.ToSingle(usec, 0).ToString()));

                                    // Eight more floats are skipped to finish the channel's 13
                                    // fields, so the next Read starts the next present channel.
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                }
                            }
                        }
                        else if (dataType == 0xA2000020)
                        {
                            fs.Read(msec, 0, 8);
                            long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                            Time = Time.AddMilliseconds(msec_freq10);
                            if (Form_main.bSetTimezone == false)
                            {
                                Time = Time.ToLocalTime();
                            }
                            else
                            {
                                Time = Time.AddHours(Form_main.dTimeZone);
                            }
                            dtAvgCommonList.Add(Time);

                            // A2 records carry an extra 4-byte field after the timestamp, skipped
                            // here; the channel fields then follow the A1 layout.
                            fs.Read(usec, 0, 4);
                            // Same 13-float channel layout as the A1 branch, shifted by the four
                            // skipped bytes.
                            for (int ii = 0; ii < 4; ii++)
                            {
                                if (bChlExit[ii])
                                {
                                    fs.Read(usec, 0, 4);
                                    dataAvgCommonListU[ii].Add(float.Parse(BitConverter.ToSingle(usec, 0).ToString()));

                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    dataAvgCommonListI[ii].Add(float.Parse(BitConverter.ToSingle(usec, 0).ToString()));

                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                    fs.Read(usec, 0, 4);
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Harmonic
                //Harmonic
                funHandle tHandle2 = new funHandle(Form_main.progressForm.SetProgressValue);
                // Progress 60 is reported before the U harmonic file, whether or not that file
                // exists.
                this.Invoke(tHandle2, new object[] { 60 });
                // Each harmonic file is optional. If it is absent, its lists stay empty and
                // progress still advances.
                if (File.Exists(strFolderPath + "\\U Harmonic(1-50).pqa2"))
                {
                    using (FileStream fs = new FileStream(strFolderPath + "\\U Harmonic(1-50).pqa2", FileMode.Open, FileAccess.Read))
                    {
                        List<DateTime> dateTimeList = new List<DateTime>();
                        // Index into dtAvgCommonList that the next record of a matching type is
                        // compared with.
                        int iCurread = 0;
                        uint _end1 = System.UInt32.MaxValue; //0xFFFFFFFF
                        uint pos1 = 24;
                        long fLen1 = fs.Length;
                        DataStruct dataStruct1 = new DataStruct();
                        byte[] msec = new byte[8];
                        // The harmonic file uses the same chain: first header at byte 24, 12-byte
                        // headers and the 0xFFFFFFFF end marker.
                        while (pos1 != _end1 && pos1 < fLen1)
                        {
                            // Reset for each record, as in the Common.pqa2 chain.
                            DateTime Time = new DateTime(1970, 1, 1);
                            dataStruct1.byCurrent = pos1;
                            fs.Seek(pos1, SeekOrigin.Begin);

                            // The header reads mirror the Common.pqa2 chain, and a zero-byte Read
                            // ends this file's scan.
                            int ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            pos1 = BitConverter.ToUInt32(usec, 0);

                            ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            dataType = BitConverter.ToUInt32(usec, 0);
                            dataStruct1.byType = dataType;

                            ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            // len is read so that the stream moves past the header. The harmonic
                            // layouts below are fixed.
                            len = BitConverter.ToUInt32(usec, 0);

                            // bufH takes the first float of each pair and bufHH the second; only
                            // bufH is ever stored.
                            byte[] bufH = new byte[4];
                            byte[] bufHH = new byte[4];
                            // Only 0xA1000030 and 0xA2000030 are read from this file, and records
                            // of other types are passed over.
                            if (dataType == 0xA1000030)
                            {
                                fs.Read(msec, 0, 8);
                                long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                                Time = Time.AddMilliseconds(msec_freq10);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                // Harmonic records are paired by position with the average-voltage
                                // timestamps. The k-th record of this type is compared with the
                                // k-th entry of dtAvgCommonList, and its values are kept only on
                                // an exact time match. iCurread advances on a mismatch too, and
                                // comparing stops once every average has been compared.
                                if (iCurread < dtAvgCommonList.Count)
                                {
                                    // Exact DateTime equality: both sides come from the same
                                    // millisecond conversion and time-zone setting in this pass.
                                    // With averages at t0, t1, t2 and harmonic records at t0, t2,
                                    // only t0 is kept, because t2 is compared with t1.
                                    if (Time == dtAvgCommonList[iCurread])
                                    {
                                        dateTimeList.Add(Time);

                                        // Per present channel: a 4-byte field, then 50 pairs of
                                        // floats, 404 bytes. Only the first float of the first
                                        // pair, the fundamental of the 1-50 range, is kept.
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (bChlExit[i])
                                            {
                                                // The 4-byte field ahead of each channel's pairs is
                                                // skipped.
                                                fs.Read(usec, 0, 4);
                                                for (int ii = 0; ii < 50; ii++)
                                                {
                                                    fs.Read(bufH, 0, 4);
                                                    fs.Read(bufHH, 0, 4);
                                                    if (ii == 0)
                                                    {
                                                        // Each matched record adds exactly one value to the
                                                        // list of every present channel.
                                                        dataAvg1HarmListU[i].Add(BitConverter.ToSingle(bufH, 0));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Advances with or without a match, so a missing or extra
                                    // harmonic record shifts every later comparison.
                                    iCurread++;
                                }
                            }
                            else if (dataType == 0xA2000030)
                            {
                                fs.Read(msec, 0, 8);
                                long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                                Time = Time.AddMilliseconds(msec_freq10);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                // This type has a 4-byte field after the timestamp, skipped before
                                // the match test.
                                fs.Read(usec, 0, 4);
                                if (iCurread < dtAvgCommonList.Count)
                                {
                                    if (Time == dtAvgCommonList[iCurread])
                                    {
                                        dateTimeList.Add(Time);
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (bChlExit[i])
                                            {
                                                fs.Read(usec, 0, 4);
                                                for (int ii = 0; ii < 50; ii++)
                                                {
                                                    fs.Read(bufH, 0, 4);
                                                    fs.Read(bufHH, 0, 4);
                                                    if (ii == 0)
                                                    {
                                                        dataAvg1HarmListU[i].Add(BitConverter.ToSingle(bufH, 0));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    iCurread++;
                                }
                            }
                        }
                        fs.Close();
                    }
                }
                funHandle tHandle3 = new funHandle(Form_main.progressForm.SetProgressValue);
                // Progress 80 is reported before the current harmonic file, whether or not that
                // file exists.
                this.Invoke(tHandle3, new object[] { 80 });
                // Mirrors the U harmonic pass with types 0xA1000031 and 0xA2000031 and writes into
                // dataAvg1HarmListI. Its own counter pairs with the same dtAvgCommonList from the
                // first entry.
                if (File.Exists(strFolderPath + "\\I Harmonic(1-50).pqa2"))
                {
                    using (FileStream fs = new FileStream(strFolderPath + "\\I Harmonic(1-50).pqa2", FileMode.Open, FileAccess.Read))
                    {
                        List<DateTime> dateTimeList = new List<DateTime>();
                        int iCurread = 0;
                        uint _end1 = System.UInt32.MaxValue; //0xFFFFFFFF
                        uint pos1 = 24;
                        long fLen1 = fs.Length;
                        DataStruct dataStruct1 = new DataStruct();
                        byte[] msec = new byte[8];

                        while (pos1 != _end1 && pos1 < fLen1)
                        {
                            DateTime Time = new DateTime(1970, 1, 1);
                            dataStruct1.byCurrent = pos1;
                            fs.Seek(pos1, SeekOrigin.Begin);

                            int ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            pos1 = BitConverter.ToUInt32(usec, 0);

                            ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            dataType = BitConverter.ToUInt32(usec, 0);
                            dataStruct1.byType = dataType;

                            ret = fs.Read(usec, 0, 4);
                            if (ret == 0)
                            {
                                break;
                            }
                            len = BitConverter.ToUInt32(usec, 0);

                            byte[] bufH = new byte[4];
                            byte[] bufHH = new byte[4];
                            if (dataType == 0xA1000031)
                            {
                                fs.Read(msec, 0, 8);
                                long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                                Time = Time.AddMilliseconds(msec_freq10);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                // Same positional pairing as the U file: the k-th record of this
                                // type is compared with the k-th average time.
                                if (iCurread < dtAvgCommonList.Count)
                                {
                                    if (Time == dtAvgCommonList[iCurread])
                                    {
                                        dateTimeList.Add(Time);

                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (bChlExit[i])
                                            {
                                                fs.Read(usec, 0, 4);
                                                for (int ii = 0; ii < 50; ii++)
                                                {
                                                    fs.Read(bufH, 0, 4);
                                                    fs.Read(bufHH, 0, 4);
                                                    if (ii == 0)
                                                    {
                                                        // Only the first value of the first pair is kept for
                                                        // each present channel.
                                                        dataAvg1HarmListI[i].Add(BitConverter.ToSingle(bufH, 0));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    iCurread++;
                                }
                            }
                            else if (dataType == 0xA2000031)
                            {
                                fs.Read(msec, 0, 8);
                                long msec_freq10 = (long)BitConverter.ToInt64(msec, 0);
                                Time = Time.AddMilliseconds(msec_freq10);
                                if (Form_main.bSetTimezone == false)
                                {
                                    Time = Time.ToLocalTime();
                                }
                                else
                                {
                                    Time = Time.AddHours(Form_main.dTimeZone);
                                }
                                // The 0xA2000031 record also has a 4-byte field after its time,
                                // skipped before the match test.
                                fs.Read(usec, 0, 4);
                                if (iCurread < dtAvgCommonList.Count)
                                {
                                    if (Time == dtAvgCommonList[iCurread])
                                    {
                                        dateTimeList.Add(Time);
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (bChlExit[i])
                                            {
                                                fs.Read(usec, 0, 4);
                                                for (int ii = 0; ii < 50; ii++)
                                                {
                                                    fs.Read(bufH, 0, 4);
                                                    fs.Read(bufHH, 0, 4);
                                                    if (ii == 0)
                                                    {
                                                        dataAvg1HarmListI[i].Add(BitConverter.ToSingle(bufH, 0));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    iCurread++;
                                }
                            }
                        }
                        fs.Close();
                    }
                }
                #endregion
                funHandle tHandle4 = new funHandle(Form_main.progressForm.SetProgressValue);
                // Final progress value, sent once all three passes are done.
                this.Invoke(tHandle4, new object[] { 100 });
                // Invoked last, after every list has been filled.
                this.Invoke(updateBRun);
            }
        }

        /// <summary>
        /// Throws InvalidDataException when length is negative or larger than the bytes left after
        /// the current position. With Length 1000 and Position 900, 100 passes and 101 throws.
        /// Callers have already read the 12-byte header, so the check covers the payload only.
        /// </summary>
        private static void EnsureWithinFile(FileStream fs, long length)
        {
            // length is a long, so uint payload lengths and signed int block lengths are both
            // compared without overflow. Length minus Position is the number of bytes after the
            // current position.
            if (length < 0 || length > fs.Length - fs.Position)
            {
                // Inside ThreadFun this lands in the event catch or in the outer catch, depending
                // on which branch ran the check.
                throw new InvalidDataException("Record length exceeds the end of the file.");
            }
        }
    }
}
