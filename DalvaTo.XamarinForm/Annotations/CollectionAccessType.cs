using System;
using System.Diagnostics.CodeAnalysis;

namespace DalvaTo.XamarinForm.Annotations {
    /// <summary>
    /// Specifies the manner in which a collection or enumeration is accessed.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// Specifies that collection is not accessed in th current context
        /// </summary>
        None = 0,
        /// <summary>
        /// Specifies that collection is being read from
        /// </summary>
        Read = 1,
        /// <summary>
        /// Specifies that collection items are being modified
        /// </summary>
        ModifyExistingContent = 2,
        /// <summary>
        ///  Specifies that the collection itself is being modified (items added, removed, or replaced)
        /// </summary>
        UpdatedContent = ModifyExistingContent| 4,
    }
}
