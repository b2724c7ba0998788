/*
 * Wraps any failure to load learn video data and keeps the cause as the inner exception.
 */
using System;

namespace EveryDollar.Domains.Profile.DataAccess
{
    public class LearnVideoDataReadException : Exception
    {
        public LearnVideoDataReadException(Exception e) : base("failed to load the Learn Video Data", e)
        {
        }
    }
}
