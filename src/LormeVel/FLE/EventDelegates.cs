/*
 * Declares two delegate types: one takes a CEvent argument, the other takes no parameters.
 */
namespace LormeVel.FLE
{
    public delegate void DataEventHandlerFunction(CEvent e);
    public delegate void EventHandlerFunction();
}
