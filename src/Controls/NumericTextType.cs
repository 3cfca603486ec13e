/*
 * Lists two number kinds, whole and floating-point, as enum values.
 */
namespace BridgeTest.Controls
{
    public enum NumericTextType
    {
        Integer,
        Double,
    }
}
