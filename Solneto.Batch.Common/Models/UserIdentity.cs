namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>Represents a user's identity object.</summary>
    public sealed class UserIdentity
    {
        /// <summary>Gets the user id.</summary>
        /// <value>The user id.</value>
        public string? UserId { get; }

        /// <summary>Gets the security tokens used to impersonate the applications with user's login.</summary>
        /// <value>The security token.</value>
        public IDictionary<string, string> SecurityTokens { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserIdentity" /> class.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="securityToken">The security tokens.</param>
        /// <param name="securityTokens">The other security tokens.</param>
        public UserIdentity(string? userId, string? securityToken, string? securityTokens = null)
        {
            UserId = userId;
            SecurityTokens = new Dictionary<string, string>();
            if (!string.IsNullOrWhiteSpace(securityToken))
            {
                // Whitespace-only tokens are skipped; a token is added under this fixed key only
                // when it has content.
                SecurityTokens.Add(Constants.Auth.AaaSessionTokenCookieName, securityToken!);
            }

            if (!string.IsNullOrWhiteSpace(securityTokens))
            {
                // Input has the form "name=value;name=value"; empty segments between semicolons
                // are dropped.
                var tokens = securityTokens!.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var token in tokens)
                {
                    // A limit of 2 splits on the first "=" only, so a value may itself contain
                    // "=", as in "a=b=c" giving key "a" and value "b=c".
                    var parts = token.Split(new[] { '=' }, 2);
                    // Segments without "=" are skipped without error.
                    if (parts.Length < 2)
                    {
                        continue;
                    }

                    // A repeated name, including the fixed key added above, keeps the last value.
                    SecurityTokens[parts[0].Trim()] = parts[1].Trim();
                }
            }
        }

        /// <summary>Gets the security tokens formatted as a string of type tokenName=tokenValue;</summary>
        public string SecurityTokensAsString =>
            SecurityTokens.Aggregate(string.Empty, (current, token) => current + token.Key + "=" + token.Value + ";");
    }
}
