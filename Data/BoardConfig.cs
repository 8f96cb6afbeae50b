/*
 * Holds a display board's settings, with defaults set in the constructor, and writes them to a
 * file either as JSON or as a compact byte record. Times are kept as minutes since midnight and
 * are split into hour and minute bytes only in the binary form. The JSON form leaves out the four
 * properties marked JsonIgnore, and the binary form also leaves out Version and UseModule.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MPlayer.Data
{
    public class BoardConfig
    {
        public int Version { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public LANG Language { get; set; }

        public int BrightDayTime { get; set; }
        public int BrightDayValue { get; set; }
        public int BrightNightTime { get; set; }
        public int BrightNightValue { get; set; }

        public bool UseModule { get; set; }
        public int ScanLine { get; set; }

        public bool PowerSave { get; set; }
        public int OnTime { get; set; }
        public int OffTime { get; set; }

        public bool Buzzer { get; set; }

        public bool Direction { get; set; }
        public bool Rotate { get; set; }

        [JsonIgnore]
        public SENSOR SensorModule { get; set; }
        [JsonIgnore]
        public CLOCK Clock { get; set; }
        [JsonIgnore]
        public PWM PWM { get; set; }
        [JsonIgnore]
        public LIGHTNESS Lightness { get; set; }

        public BoardConfig()
        {
            Version = 1;
            Row = 3;
            Column = 12;
            Language = LANG.KOREA;

            // Minutes since midnight: 6 * 60 = 360 is 06:00, and 18 * 60 = 1080 is 18:00.
            BrightDayTime = 6 * 60;
            BrightDayValue = 10;
            BrightNightTime = 18 * 60;
            BrightNightValue = 8;

            PowerSave = false;
            OnTime = 6 * 60;
            OffTime = 22 * 60;

            Buzzer = true;

            Direction = false;
            Rotate = false;

            UseModule = false;
            ScanLine = 0;
            SensorModule = SENSOR.GPS;
            Clock = CLOCK.CLOCK_20M;
            PWM = PWM.PULSE_256;
            Lightness = LIGHTNESS.LIGHT_1;
        }

        public void Export(string dir, bool isBinary = false)
        {
            Export(dir, "Board.config", isBinary);
        }

        public void Export(string dir, string fname, bool isBinary = false)
        {
            // If the directory is missing, the call returns without writing anything and without
            // reporting an error.
            if (!Directory.Exists(dir)) return;

            string path = Path.Combine(dir, fname);

            // The binary layout is 19 bytes: ScanLine as a two-byte short in the machine's byte
            // order, then one byte for each field in the order below.
            if (isBinary)
            {
                List<byte> bytes = new List<byte>();
                bytes.AddRange(BitConverter.GetBytes((short)ScanLine));
                bytes.Add((byte)(Buzzer ? 1 : 0));
                bytes.Add((byte)(Direction ? 1 : 0));
                bytes.Add((byte)(Rotate ? 1 : 0));
                bytes.Add((byte)Language);
                // In the default unchecked context each (byte) cast keeps only the low eight bits,
                // so a Row or Column above 255 wraps; for example, 300 becomes 44.
                bytes.Add((byte)Row);
                bytes.Add((byte)Column);
                bytes.Add((byte)(PowerSave ? 1 : 0));
                // Each time is split into hour and minute; for example, an OnTime of 1350 writes
                // 22 and then 30.
                bytes.Add((byte)(OnTime / 60));
                bytes.Add((byte)(OnTime % 60));
                bytes.Add((byte)(OffTime / 60));
                bytes.Add((byte)(OffTime % 60));
                bytes.Add((byte)(BrightDayTime / 60));
                bytes.Add((byte)(BrightDayTime % 60));
                bytes.Add((byte)(BrightNightTime / 60));
                bytes.Add((byte)(BrightNightTime % 60));
                bytes.Add((byte)BrightDayValue);
                bytes.Add((byte)BrightNightValue);
                File.WriteAllBytes(path, bytes.ToArray());
            }
            else
            {
                // Json.NET's default serializer honours JsonIgnore, so SensorModule, Clock, PWM
                // and Lightness never reach the file.
                string strConfig = JObject.FromObject(this).ToString();
                File.WriteAllText(path, strConfig);
            }
        }
    }
}
