namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Logging helpers used by the ToString methods of the contracts.
    /// </summary>
    public static class LoggingExtensions
    {
        /// <summary>
        /// Appends the formatted text and returns the builder. A null argument formats as empty
        /// text; a malformed format is appended as it is instead of throwing.
        /// </summary>
        public static StringBuilder AppendFormatSafe(this StringBuilder builder, string format, params object[] args)
        {
            string text;
            try
            {
                text = string.Format(format, args);
            }
            catch (FormatException)
            {
                text = format;
            }
            return builder.Append(text);
        }

        /// <summary>
        /// Logs a list as its items' own texts in order, e.g. "[a, b]"; a null list throws.
        /// </summary>
        public static string Log<T>(this List<T> list)
        {
            ArgumentNullException.ThrowIfNull(list);
            return "[" + string.Join(", ", list) + "]";
        }

        /// <summary>
        /// Logs a single value as its text; null gives empty text.
        /// </summary>
        public static string Log(this object value)
        {
            return Convert.ToString(value);
        }
    }
}
