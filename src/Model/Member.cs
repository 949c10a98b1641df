/*
 * Holds one member's account data as plain properties, nearly all nullable, so any field except
 * MemberId and UserAccountId may be absent.
 */
using System;
using System.Security.Claims;

namespace VelteVik.Model
{
    public class Member
    {
        public int MemberId { get; set; }

        public string? Username { get; set; }

        public string? SeedPhrases { get; set; }
        public int? ParentId { get; set; }

        public string? Pwd { get; set; }

        public string? Action { get; set; }

        public int? Status { get; set; }

        public DateTime? Created { get; set; }

        public string? Password { get; set; }

        public string? Token { get; set; }

        public string? Address { get; set; }

        public string? Salt { get; set; }

        /// <summary>
        /// Non-nullable, so it reads 0 until something assigns it.
        /// </summary>
        public int UserAccountId { get; set; }

    }



}
