namespace DalvaTo.XamarinForm.Annotations {
    /// <summary>
    /// Specifies the condition type for the <seealso cref="AssertionConditionAttribute"/>
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        ///  Specifies that the annotated parameter should evaluate to <c>true</c>.
        /// </summary>
        IS_TRUE = 0,
        /// <summary>
        /// Specifies that the annotated parameter should evaluate to <c>false</c>
        /// </summary>
        IS_FALSE,
        /// <summary>
        /// Specifies that the annotated parameter should evaluate to <c>null</c> value
        /// </summary>
        IS_NULL,
        /// <summary>
        /// Specifies that the annotated parameter should evaluate to not-null value
        /// </summary>
        IS_NOT_NULL,
    }
}
