/*
 * Declares an enum of four position-message kinds in the Rundholz namespace.
 */
namespace Rundholz
{
    public enum PositionMsg
    {
        POSITION, NOPOSITION, ALLPOSITION, ABFUHRKARTE
    }
}
