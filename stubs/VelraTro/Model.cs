// Stand-in for the maker's VelraTro.Model package, which no registry serves: only the members the client calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace VelraTro.Model
{
    /// <summary>Marks a class that AddGetuiServices registers.</summary>
    public interface IDependency { }

    public interface IRequest { }

    public interface IResponse { }

    public class FailException : Exception
    {
        public FailException(string message) : base(message) { }

        public FailException(int code, string message) : base(message) => Code = code;

        public int Code { get; }
    }

    /// <summary>Localised text; no string resources ship, so the given text is the answer.</summary>
    public static class L
    {
        public static string Get(string key, string text) => text;
    }

    public static class Extensions
    {
        /// <summary>Null is false, a string must not be empty and a sequence must hold an item.</summary>
        public static bool HasVal<T>(this T value) => value switch
        {
            null => false,
            string text => text.Length > 0,
            IEnumerable items => items.GetEnumerator().MoveNext(),
            _ => true
        };

        public static bool IsEmpty(this string value) => string.IsNullOrWhiteSpace(value);

        /// <summary>The value's [Description], else its name.</summary>
        public static string GetText(this Enum value)
            => value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }

    public class EnumItem
    {
        public int Value { get; set; }

        public string Text { get; set; }
    }

    public static class EnumHelper
    {
        public static List<EnumItem> GetIntValueList<TEnum>() where TEnum : struct, Enum
            => Enum.GetValues<TEnum>().Select(e => new EnumItem { Value = Convert.ToInt32(e), Text = e.GetText() }).ToList();
    }

    public static class DateTimeHelper
    {
        /// <summary>Unix time in milliseconds.</summary>
        public static long ToTicks(DateTime dateTime) => new DateTimeOffset(dateTime).ToUnixTimeMilliseconds();
    }
}
