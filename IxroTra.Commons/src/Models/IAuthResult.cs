/*
 * Exposes the read-only outcome of a login, including the success flag, error text, user name,
 * login id and token.
 */
using System;

namespace IxroTra.Commons.Models
{
    public interface IAuthResult
    {
        Guid LoginId { get; }
        string UserName { get; }
        bool Success { get; }
        string Error { get; }
        AuthenticationToken AuthenticationToken { get; }
    }
}
