/*
 * Reflection helpers for enum values. GetDescription returns the text of a member's
 * DescriptionAttribute, or the member name when there is none. GetAttribute fetches any attribute
 * type from the member whose constant equals the value, and yields null when no member matches or
 * the attribute is absent.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Sellezo.MBee.BootloaderCore
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum item)
        {
            var attrs = item.GetType().GetTypeInfo().GetField(item.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            if (attrs.Length == 0)
                return item.ToString();
            return attrs[0].Description;
        }

        public static TAttribute GetAttribute<TAttribute>(this Enum value) where TAttribute : Attribute
        {
            var enumType = value.GetType();
            // The member is found by value rather than by name, and the first literal field with
            // an equal value wins.
            var member = enumType.GetFields()
                .Where(tField => tField.IsLiteral && tField.GetValue(null).Equals(value))
                .FirstOrDefault();
            if (member == null)
                return null;

            return member.GetCustomAttribute(typeof(TAttribute)) as TAttribute;
        }
    }
}
