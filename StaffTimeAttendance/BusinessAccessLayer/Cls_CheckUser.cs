using System.Data;

namespace BusinessAccessLayer
{
    public class Cls_CheckUser
    {
        /// <summary>The group's rows for the right, narrowed by type when it is not empty.</summary>
        public DataSet checkRights(int right, int userGroupId, string type)
        {
            return DataAccess.Select("SELECT * FROM usergroup_rights WHERE right_id = @p0 AND usergroup_id = @p1 AND (@p2 = '' OR type = @p2)", right, userGroupId, type);
        }

        /// <summary>The group of the user whose name and password these are; no row when they do not match.</summary>
        public DataSet checkLogin(string userName, string password)
        {
            return DataAccess.Select("SELECT g.usergroup_id, g.usergroupname, g.gradelevel FROM users u JOIN usergroup g USING (usergroup_id) WHERE u.user_name = @p0 AND u.password = crypt(@p1, u.password)", userName, password);
        }
    }
}
