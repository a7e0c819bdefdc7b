namespace SimDesigner.DataModels
{
    /// <summary>
    /// Enumeration containing Special Event IDs
    /// </summary>
    public enum SpecialEventId
    {
        /// <summary>
        /// Explicit zero start; the later members follow as 1 through 7.
        /// </summary>
        ParameterLimits = 0,
        TimeInState,
        TimeInPhase,
        TimeInHandler,
        TimeInScenario,
        TestUserDefinedVariable,
        Timer,
        TestGenericExpression
    }
}
