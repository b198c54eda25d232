using System;

namespace DalvaTo.XamarinForm.Annotations {
    /// <summary>
    /// Specify the kind of implicit use (reachability marking). Default is <see cref="Default"/>.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Specify the default implicit usage kind, which includes <see cref="Access"/>, <see cref="Assign"/> and <see cref="InstantiatedWithFixedConstructorSignature"/>
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>
        /// Reading from the symbol
        /// </summary>
        Access = 1,
        /// <summary>
        /// Writing to the property or field
        /// </summary>
        Assign = 1<<1,
        /// <summary>
        /// Instantiate in such way that inspector can recognize control for parameters assignment
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 1 << 2,
        /// <summary>
        /// Instantiated without parameters
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 1 << 3,
    }
}
