using PribeVik.Application.Iam.Interfaces;

namespace PribeVik.Persistence
{
    /// <summary>
    /// Holds the user that seeding sets; nothing else in this program sets a user. Without one,
    /// UserId is null and TenantId 0.
    /// </summary>
    public class CurrentUserService : ICurrentUserService
    {
        private long? _userId;
        private long _tenantId;

        public long? UserId => _userId;

        public long TenantId => _tenantId;

        public void SetMockUser(long userId, long tenantId)
        {
            _userId = userId;
            _tenantId = tenantId;
        }

        public void ClearMockUser()
        {
            _userId = null;
            _tenantId = 0;
        }
    }
}
