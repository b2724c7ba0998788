/*
 * Wraps any failure to load the pro data and keeps the cause as the inner exception.
 */
using System;

namespace EveryDollar.Domains.Profile.DataAccess
{
    public class LorrivikProDataReadException : Exception
    {
        public LorrivikProDataReadException(Exception e) : base("failed to load Lorrivik Pro Data", e)
        {
        }
    }
}
