using System;

namespace EvraNo.Common
{
    /// <summary>
    /// A readable name for an enum member or other field, such as a unit category's label.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string DisplayName)
        {
            this.DisplayName = DisplayName;
        }

        public string DisplayName { get; }
    }
}
