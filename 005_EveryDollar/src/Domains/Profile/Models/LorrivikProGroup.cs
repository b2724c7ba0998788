/*
 * Named list of pros: it copies the given list into itself and labels it with the group name.
 */
using System.Collections.Generic;

namespace EveryDollar.Domains.Profile.Models
{
    public class LorrivikProGroup : List<LorrivikPro>
    {
        public LorrivikProGroup(string groupName, List<LorrivikPro> lorrivikPros) : base(lorrivikPros)
        {
            GroupName = groupName;
        }

        public string GroupName { get; init; }
    }
}
