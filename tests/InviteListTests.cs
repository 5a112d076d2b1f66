/*
 * Checks that InviteList keeps added names in their given order and that a search matches them
 * regardless of case, while a blank search text gives no results.
 */
using System.Collections.Generic;
using Evently.Models;
using Xunit;

namespace Evently.Tests
{
    public class InviteListTests
    {
        [Fact]
        public void AddsEachNameAndSearchesIgnoringCase()
        {
            var names = new List<string> { "Marie Curie", "Ada Lovelace", "Pierre Curie" };
            var invites = new InviteList();
            invites.AddInvite(names);

            Assert.Equal(names, invites.GetInvites());
            Assert.Equal(new List<string> { "Marie Curie", "Pierre Curie" }, invites.GetSearchResults("curie"));
            Assert.Empty(invites.GetSearchResults(" "));
        }
    }
}
