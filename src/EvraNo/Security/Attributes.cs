using System;

namespace EvraNo.Security
{
    //Dotfuscator attributes

    #region General
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface)]
    public sealed class ForceObfuscateAttribute : Attribute
    {
        /// <summary>
        /// The flag is not kept in any field. It exists only as the constructor argument recorded
        /// in metadata, so reading it requires the attribute's custom attribute data.
        /// </summary>
        public ForceObfuscateAttribute(bool useHashAsName = false) { }
    }

    /// <summary>
    /// This usage applies to DoNotCaptureAttribute below, despite the comments and attributes in
    /// between. AllowMultiple stays at its default of false, so a second use on one target fails to
    /// compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field)]

    // For PreEmptive Dotfuscator and Analytics.
    // This declarative attribute prevents the obfuscation of the types, 
    // but ensures that the name will not be captured by Dotfuscator 
    // Analytics attribution and type mapping.
    [DoNotObfuscate]
    [DoNotPrune]
    public sealed class DoNotCaptureAttribute : Attribute
    {

    }

    /// <summary>
    /// The Assembly and Module targets must be written with the assembly: or module: prefix where
    /// applied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Delegate)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute prevents the obfuscation of the specified target.
    public sealed class DoNotObfuscateAttribute : Attribute
    {

    }

    /// <summary>
    /// This is the widest target list here, covering parameters, events and constructors, so almost
    /// any declaration can carry it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute prevents the pruning of the specified target.
    public sealed class DoNotPruneAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute prevents the obfuscation of captured 
    // variables, ensuring that they will not be merged with other variables.
    public sealed class DoNotCaptureVariablesAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Struct)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute identifies an item as being exempt from
    // string encoding during obfuscation.
    public sealed class DoNotEncodeStringsAttribute : Attribute
    {

    }

    /// <summary>
    /// Only methods are accepted, so putting this on a type or constructor fails to compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute identifies a type or type member that cannot
    // be moved during obfuscation.
    public sealed class DoNotMoveAttribute : Attribute
    {

    }

    /// <summary>
    /// Only classes are accepted, and structs are not listed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute prevents the methods in
    // the attributed type from being moved.
    public sealed class DoNotMoveMethodsAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute identifies an item as being exempt from
    // control flow obfuscation.
    public sealed class DoNotObfuscateControlFlowAttribute : Attribute
    {

    }

    /// <summary>
    /// Inherited defaults to true, so a marker on a base class is also returned for derived classes
    /// when lookup includes inherited attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute prevents the obfuscation of the targeted type.
    public sealed class DoNotObfuscateTypeAttribute : Attribute
    {

    }

    /// <summary>
    /// Only type declarations are valid targets, and members are rejected.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute prevents only the pruning of the attributed target.
    // Obfuscation is allowed.
    public sealed class DoNotPruneTypeAttribute : Attribute
    {

    }

    /// <summary>
    /// This is limited to classes because structs are always sealed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]

    // For PreEmptive Dotfuscator.
    // Disallows sealing for the attributed type.
    public sealed class DoNotSealTypeAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute ensures that if the string encoding feature
    // is enabled, it is in effect for the specified item. 
    public sealed class EncodeStringsAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Struct)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute excludes the affected method and constructor
    // bodies from being converted into member reference proxy stubs.
    public sealed class ExcludeFromMemberRefsProxyAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor)]

    // For PreEmptive Dotfuscator
    public sealed class ObfuscateControlFlowAttribute : Attribute
    {

    }

    /// <summary>
    /// newName is discarded. The compiler only requires a constant string, so null and empty values
    /// compile unchanged.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]

    // For PreEmptive Dotfuscator.
    // Causes the containing item's namespace to be obfuscated to the specified
    // namespace name.
    public sealed class ObfuscateNamespaceToAttribute : Attribute
    {
        /// <summary>
        /// Constructs a ObfuscateNamespaceToAttribute with the given obfuscated namespace name.
        /// </summary>
        /// <param name="newName">The new name.</param>
        public ObfuscateNamespaceToAttribute(string newName) { }
    }

    /// <summary>
    /// As above, the argument is not stored or checked beyond being a compile-time constant.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Interface)]

    // For PreEmptive Dotfuscator.
    // This declarative attribute causes the targeted item to be
    // obfuscated to the name specified in its parameter.
    public sealed class ObfuscateToAttribute : Attribute
    {
        /// <summary>
        /// Constructs an ObfuscateToAttribute with the given obfuscated name.
        /// </summary>
        /// <param name="newName">The new name.</param>
        public ObfuscateToAttribute(string newName) { }
    }
    #endregion

    #region RepAlert
    /// <summary>
    /// This is for methods only, and constructors are rejected, unlike ReportUsageAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]

    // For PreEmptive RepAlert.
    public sealed class ReportExceptionAttribute : Attribute
    {
        public ReportExceptionAttribute() { }
    }

    /// <summary>
    /// Both constructors drop their arguments. The two forms differ only in what each use site
    /// records in metadata.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]

    // For PreEmptive Analytics and Dotfuscator.
    // This declarative attribute indicates that when the containing method
    // or constructor is used it will indicate a feature
    // usage reported to the PreEmptive Analytics Collection Service.
    public sealed class ReportUsageAttribute : Attribute
    {
        /// <summary>
        /// Constructs a usage reporting attribute with no feature name parameter.
        /// </summary>
        public ReportUsageAttribute() { }

        /// <summary>
        /// Constructs a usage reporting attribute with the given feature
        /// name parameter.
        /// </summary>
        /// <param name="featureName">The unique feature name.</param>
        public ReportUsageAttribute(string featureName) { }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]

    // For PreEmptive Analytics and Dotfuscator.
    // This declarative attribute prevents the obfuscation of the attributed
    // target.
    public sealed class StayPublicAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]

    // For PreEmptive Dotfuscator.
    public sealed class ForwardWhenMergedAttribute : Attribute
    {

    }
    #endregion

}
