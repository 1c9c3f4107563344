using System;

namespace PocketFreemind
{
    /// <summary>
    /// Converts between UNIX epoch seconds and .NET DateTime values.
    /// </summary>
    public sealed class PocketTimeTranslator
    {
        static readonly DateTime UtcBaseTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Prevents the <see cref="PocketTimeTranslator"/> class from being instantiated.
        /// </summary>
        private PocketTimeTranslator()
        {
        }

        /// <summary>
        /// Returns a C#/.NET DateTime for a UNIX epoch second.
        /// </summary>
        /// <param name="seconds">Epoch time in seconds</param>
        public static DateTime FromEpochSeconds(long seconds)
        {
            // The result is converted to local time; e.g. 86400 is 2 January 1970 00:00 UTC, shown
            // in the device's time zone.
            return UtcBaseTime.Add(new TimeSpan(seconds * TimeSpan.TicksPerSecond)).ToLocalTime();
        }
        /// <summary>
        /// Returns a C#/.NET DateTime for a UNIX epoch second.
        /// </summary>
        /// <param name="seconds">Epoch time in seconds</param>
        public static DateTime FromEpochSeconds(string seconds)
        {
            // Parsed as Int32, so values past 2147483647 throw an OverflowException even though
            // the overload takes a long.
            return PocketTimeTranslator.FromEpochSeconds(Int32.Parse(seconds));
        }

        /// <summary>
        /// Returns a UNIX epoch time in seconds for a C#/.NET DateTime.
        /// </summary>
        /// <param name="time">.NET DateTime instance</param>
        public static long ToEpochSeconds(DateTime time)
        {
            // A local or unspecified time is taken to UTC before the UTC base is subtracted.
            return (long)(time.ToUniversalTime() - UtcBaseTime).TotalSeconds;
        }
    }
}
