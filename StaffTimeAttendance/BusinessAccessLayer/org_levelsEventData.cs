/*
 * Lists an organisation level and its parents: GetOrgParentLevels_FromID stores the level's id,
 * and GetOrgParentLevels, called afterwards, walks parent_id upward from it.
 */
using System.Data;

namespace BusinessAccessLayer
{
    public class org_levelsEventData
    {
        private int levelId;

        public void GetOrgParentLevels_FromID(int levelId)
        {
            this.levelId = levelId;
        }

        /// <summary>levelID of the level and of its parents, the level itself first.</summary>
        public DataSet GetOrgParentLevels()
        {
            // Depth counts steps up from the level, so ordering by it lists the topmost parent
            // last.
            return DataAccess.Select(@"WITH RECURSIVE up AS (SELECT level_id, parent_id, 0 AS depth FROM org_levels WHERE level_id = @p0
                UNION ALL SELECT o.level_id, o.parent_id, up.depth + 1 FROM org_levels o JOIN up ON o.level_id = up.parent_id)
                SELECT level_id AS ""levelID"" FROM up ORDER BY depth", levelId);
        }
    }
}
