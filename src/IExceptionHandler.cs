using System;

namespace LORVARA.LordaRia.Shared
{
    /// <summary>
    /// Takes an exception that its caller has caught and reports it, for example by writing it where the user can read it
    /// </summary>
    public interface IExceptionHandler
    {
        /// <summary>
        /// Reports the given exception
        /// </summary>
        /// <param name="ex">The caught exception</param>
        void Handle(Exception ex);
    }
}
