/*
 * Returns the text of an enum value's Description attribute, or the value's name when it has none;
 * Person.UserTypeName uses it for the role.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace solbeTor
{
    public class EnumDescription
    {
        public static string Get(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Only the first Description counts; GetCustomAttributes returns an empty array, not
            // null, when none is present.
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
    }
}
