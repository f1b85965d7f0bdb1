/*
 * Card contract: code, colour, optional expiry and a read-only IsExpire flag.
 */
using System;

namespace Talmevik.Core.Dal
{
    public interface ICard
    {
        string Code { get; set; }
        string Colour { get; set; }
        DateTime? Expire { get; set; }
        bool IsExpire { get; }
    }
}
