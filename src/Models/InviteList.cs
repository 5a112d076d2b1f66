/*
 * Keeps invite strings in memory, appended in batches and searched by case-insensitive substring.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evently.Models
{
    public class InviteList
    {
        List<string> invites = new List<string>();
        public void AddInvite(List<string> inviteList)
        {
            // Appends in the given order and keeps duplicates.
            for (int i=0;i<inviteList.Count; i++)
            {
                invites.Add(inviteList[i]);
            }
        }

        public List<string> GetSearchResults(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
                return new List<string>();

            // Lowercasing both sides lets "ann" match "JOANNE"; blank queries were answered above.
            return invites.Where(item => item.ToLower().Contains(query.ToLower())).ToList();
        }

        public List<string> GetInvites()
        {
            return invites;
        }
    }
}
