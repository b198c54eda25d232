using System;

namespace DalvaTo.XamarinForm.Annotations {
  /// <summary>
    /// Specify what is considered to be used implicitly when marked with <see cref="ImplicitUseKindFlags.Access"/> or <see cref="ImplicitUseKindFlags.Assign"/>
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Entity marked with attribute is considered used
        /// </summary>
        Default=Itself,
        /// <summary>
        /// Entity marked with attribute is considered used
        /// </summary>
        Itself=1,
        /// <summary>
        /// Members of entity marked with attribute are considered used
        /// </summary>
        Members=1<<1,
        /// <summary>
        /// Entity marked with attribute and its members are considered used
        /// </summary>
        WithMembers= Itself|Members
    }
}
