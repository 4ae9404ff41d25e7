using System;
using System.Collections.Generic;

namespace ClassLibraryCloudProcessors
{
    public class CloudProcessor
    {
        public static readonly string AnsiDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    }

    /// <summary>One record of a channel as the cloud returns it.</summary>
    public class GsCloudDataRecord
    {
        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long EpochMilli { get; set; }
        /// <summary>The device's wall-clock time, daylight saving included where it applies.</summary>
        public DateTime LocalTime { get; set; }
        /// <summary>The device's standard time, without daylight saving.</summary>
        public DateTime StandardTime { get; set; }
        public double Data { get; set; }
    }

    /// <summary>One channel's records as the cloud returns them, newest first.</summary>
    public class GsCloudFieldDef
    {
        public string FieldId { get; set; }
        public string FieldName { get; set; }
        public List<GsCloudDataRecord> Data { get; } = new List<GsCloudDataRecord>();
    }
}
