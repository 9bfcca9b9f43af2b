using System;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace Brametix.Global.Utilities.Security
{
    /// <summary>
    /// User Cache.
    /// </summary>
    public sealed class UserCache
    {
        #region Fields

        /// <summary>
        /// Sliding Expiration.
        /// </summary>
        public static readonly TimeSpan DefaultSlidingExpiration = TimeSpan.FromMinutes(20);

        /// <summary>
        /// Static, so every UserCache instance locks on this same object.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// Keys compare ignoring case, so "JDoe@corp" and "jdoe@CORP" share one entry.
        /// </summary>
        private Dictionary<string, UserData> _cache = new Dictionary<string, UserData>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserCache"/> class.
        /// </summary>
        public UserCache()
        {
            // Changing SlidingExpiration later affects only entries added or touched after the
            // change.
            SlidingExpiration = DefaultSlidingExpiration;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the sliding expiration.
        /// </summary>
        /// <value>The sliding expiration.</value>
        public TimeSpan SlidingExpiration { get; set; }

        /// <summary>
        /// Get the number of user cache items in the cache.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get
            {
                // Read without the lock and without purging, so the count can include entries
                // already past their expiration.
                return _cache.Count;
            }
        }

        /// <summary>
        /// Gets the <see cref="IPrincipal"/> with the specified user name.
        /// </summary>
        public IPrincipal this[string userName]
        {
            get
            {
                // The argument is the dictionary key itself, so it must be in GetKey form such as
                // "jdoe@corp". A null name throws ArgumentNullException.
                IPrincipal user = null;

                // LOCK
                lock (_lock)
                {
                    // Purging first means an expired entry is never returned. A hit slides its
                    // expiration forward, the same as a matching TryAuthenticate.
                    RemoveExpiredItems();

                    if (_cache.ContainsKey(userName))
                    {
                        UserData entry = _cache[userName];
                        entry.ExpirationTime = DateTime.Now.Add(SlidingExpiration);

                        user = entry.User;
                    }
                }

                return user;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the user cache key.
        /// </summary>
        /// <param name="domainName">The domain name.</param>
        /// <param name="userName">The user name.</param>
        /// <returns>A user cache key.</returns>
        public static string GetKey(string domainName, string userName)
        {
            // ("corp", "jdoe") gives "jdoe@corp", and a null domain gives "jdoe@". A null user
            // name concatenates as empty, so (corp, null) gives "@corp".
            return userName + "@" + (domainName ?? string.Empty);
        }

        /// <summary>
        /// Tries to authenticate the <paramref name="user"/>, supplied with
        /// the <paramref name="userName"/> and <paramref name="password"/>.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <param name="user">
        /// When this method returns, contains an successfully authenticated <see cref="IPrincipal"/>, or <c>null</c> if failed.
        /// </param>
        /// <returns>
        /// true if the <see cref="IPrincipal"/> is authenticated.
        /// </returns>
        public bool TryAuthenticate(string userName, string password, out IPrincipal user)
        {
            // Entries reached through this overload use a key ending in "@".
            return TryAuthenticate((string)null, userName, password, out user);
        }

        /// <summary>
        /// Tries to authenticate the <paramref name="user"/>, supplied with
        /// the <paramref name="userName"/> and <paramref name="password"/>.
        /// </summary>
        /// <param name="domainName">The domain name.</param>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <param name="user">
        /// When this method returns, contains an successfully authenticated <see cref="IPrincipal"/>, or <c>null</c> if failed.
        /// </param>
        /// <returns>
        /// true if the <see cref="IPrincipal"/> is authenticated.
        /// </returns>
        public bool TryAuthenticate(string domainName, string userName, string password, out IPrincipal user)
        {
            user = null;

            // Hashed outside the lock to keep the locked section short. Only the hash is stored,
            // never the password.
            string passwordHash = ComputeHash(password);

            string key = GetKey(domainName, userName);

            // LOCK
            lock (_lock)
            {
                RemoveExpiredItems();

                if (_cache.ContainsKey(key))
                {
                    UserData entry = _cache[key];

                    if (passwordHash.Equals(entry.PasswordHash, StringComparison.Ordinal))
                    {
                        entry.ExpirationTime = DateTime.Now.Add(SlidingExpiration);

                        user = entry.User;
                    }
                    else
                    {
                        // A mismatched password evicts the entry, so a later attempt with the old
                        // password also misses. The caller then authenticates against the real
                        // source again.
                        _cache.Remove(key);
                    }
                }
            }

            // False means only that there is no cached match; it says nothing about whether the
            // credentials are valid.
            return user != null;
        }

        /// <summary>
        /// Adds the specified principal.
        /// </summary>
        /// <param name="domainName">The domain name.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="user">The principal.</param>
        public void Add(string domainName, string userName, string password, IPrincipal user)
        {
            string key = GetKey(domainName, userName);

            UserData entry = new UserData()
            {
                User = user,
                PasswordHash = ComputeHash(password),
                ExpirationTime = DateTime.Now.Add(SlidingExpiration)
            };

            // LOCK
            lock (_lock)
            {
                // Overwrites any entry for the same key, replacing the stored principal and hash.
                _cache[key] = entry;

                RemoveExpiredItems();
            }
        }

        /// <summary>
        /// Clears the user cache.
        /// </summary>
        public void Clear()
        {
            // LOCK
            lock (_lock)
            {
                _cache.Clear();
            }
        }

        private void RemoveExpiredItems()
        {
            // Every timestamp uses local DateTime.Now, so expirations compare on the same clock.
            DateTime now = DateTime.Now;

            // Keys are copied to a list first, because removing from a Dictionary while
            // enumerating it throws InvalidOperationException.
            List<string> expiredKeys =
                (from i in _cache
                 where i.Value.ExpirationTime < now
                 select i.Key).ToList();

            expiredKeys.ForEach(i => _cache.Remove(i));
        }

        private static string ComputeHash(string text)
        {
            string hash;

            using (var cryptoServiceProvider = new SHA256CryptoServiceProvider())
            {
                byte[] passwordData = Encoding.Unicode.GetBytes(text);
                // UTF-16LE bytes are hashed, and the 32-byte digest becomes 64 uppercase hex
                // characters with the dashes removed. A null password throws from GetBytes.
                hash = BitConverter.ToString(cryptoServiceProvider.ComputeHash(passwordData)).Replace("-", "");
            }

            return hash;
        }

        #endregion

        #region Internal Types

        /// <summary>
        /// Mutable holder whose ExpirationTime is reset on each hit; it is only touched under
        /// _lock.
        /// </summary>
        private sealed class UserData
        {
            public DateTime ExpirationTime { get; set; }
            public string PasswordHash { get; set; }
            public IPrincipal User { get; set; }
        }

        #endregion
    }
}
