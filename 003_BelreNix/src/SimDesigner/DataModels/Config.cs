/*
 * Lists the special event ids; IdPrefix.ToEnum parses id names into these values.
 */
namespace SimDesigner.DataModels
{
public enum SpecialEventId
{
    ParameterLimits
  , TimeInState
  , TimeInPhase
  , TimeInHandler
  , TimeInScenario
  , TestUserDefinedVariable
  , Timer
  , TestGenericExpression
}
}
