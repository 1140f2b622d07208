/*
 * Maps a text back to the enum member it describes, the reverse of EnumDescription.Get, by
 * scanning the public fields of T and matching either a member's Description text or, for members
 * without one, the member's name.
 */
using System;
using System.Reflection;

namespace solbeTor
{
    public static class EnumEx
    {
        public static T GetValueFromDescription<T>(string description)
        {
            
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            foreach (var field in type.GetFields())
            {
                if (Attribute.GetCustomAttribute(field,
                    typeof(System.ComponentModel.DescriptionAttribute)) is System.ComponentModel.DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    // A member with a Description matches only by that text, never by its name; so
                    // "User" does not find UserType.User.
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            // Reached when no member matches; the comparison is exact and case-sensitive.
            throw new ArgumentException("Not found.", nameof(description));
            
        }
    }
}
