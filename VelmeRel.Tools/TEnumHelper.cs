/*
 * Converts between enum values and the text of their DescriptionAttribute using reflection.
 * GetDescription reads the attribute from the value's field, and GetValue scans every member of T
 * for a matching description.
 */
using System;
using System.ComponentModel;

namespace VelmeRel.Tools
{
    public static class TEnumHelper
    {
        /// <summary>
        /// 返回枚举值的描述
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <returns></returns>
        public static string GetDescription(this Enum value)
        {
            string str = null;
            // A null value returns null.
            if (value != null)
            {
                str = value.ToString();
                // For an undefined or combined value, ToString gives no single member name (for
                // example, (E)99 gives "99"), so no field is found and that string is returned.
                System.Reflection.FieldInfo field = value.GetType().GetField(str);
                if (field != null)
                {
                    DescriptionAttribute[] customAttributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if ((customAttributes != null) && (customAttributes.Length > 0))
                    {
                        // Only the first attribute is used.
                        str = customAttributes[0].Description;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 根据枚举值的描述获取枚举
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="description">枚举值的描述</param>
        /// <returns></returns>
        public static T GetValue<T>(string description)
        {
            // Enum.GetValues throws if T is not an enum type.
            foreach (T enumValue in Enum.GetValues(typeof(T)))
            {
                DescriptionAttribute[] customAttributes = (DescriptionAttribute[])typeof(T).GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                // The comparison is exact and case-sensitive.
                if (customAttributes != null && customAttributes.Length > 0 && customAttributes[0].Description == description)
                {
                    return enumValue;
                }
            }
            // With no match, this is the zero value, which can't be told apart from a real match
            // on a zero-valued member.
            return default(T);
        }
    }
}
