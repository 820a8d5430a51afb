// Plain stand-in for the operator's sign-in and billing service: every token signs in as its own user, and nothing
// is bought (HasBoughtPpv answers false) unless BuyPpv was called, which only tests do.
using System.Collections.Generic;

namespace Dordenor.Video.Users
{
    public class UserService
    {
        private readonly Dictionary<string, int> _users = new Dictionary<string, int>();
        private readonly HashSet<KeyValuePair<int, int>> _bought = new HashSet<KeyValuePair<int, int>>();

        public int GetUserId(string token)
        {
            lock (_users)
            {
                int id;
                if (!_users.TryGetValue(token, out id))
                    _users[token] = id = _users.Count + 1;
                return id;
            }
        }

        public bool HasBoughtPpv(int userId, int programId)
        {
            lock (_users)
                return _bought.Contains(new KeyValuePair<int, int>(userId, programId));
        }

        public void BuyPpv(int userId, int programId)
        {
            lock (_users)
                _bought.Add(new KeyValuePair<int, int>(userId, programId));
        }
    }
}
