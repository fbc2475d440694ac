/*
 * Declares InvokeDelegate, a delegate type for parameterless methods returning nothing.
 */
#region Using Directives


#endregion

namespace PM3
{
    public delegate void InvokeDelegate();
}
