/*
 * Contract that supplies a UserIdentity for the current user.
 */
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.DataServices.Services
{
    public interface IUserService
    {
        UserIdentity GetCurrentUser();
    }
}
