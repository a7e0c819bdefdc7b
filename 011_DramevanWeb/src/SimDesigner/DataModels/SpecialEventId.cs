/*
 * Numbers the special event kinds from zero: parameter limits, time-in checks, a user variable
 * test, a timer and generic expressions.
 */
namespace SimDesigner.DataModels
{
    public enum SpecialEventId
    {
        ParameterLimits = 0,
        TimeInState = 1,
        TimeInPhase = 2,
        TimeInHandler = 3,
        TimeInScenario = 4,
        TestUserDefinedVariable = 5,
        Timer = 6,
        TestGenericExpression = 7
    }
}
