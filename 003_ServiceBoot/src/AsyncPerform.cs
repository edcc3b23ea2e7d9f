/*
 * Declares a parameterless delegate that returns nothing, for passing actions around.
 */
using MRO.CORE;

namespace ServiceBoot
{
    public delegate void AsyncPerform();
}
