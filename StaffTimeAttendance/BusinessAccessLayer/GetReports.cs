using System;
using System.Collections.Generic;
using System.Data;

namespace BusinessAccessLayer
{
    public class GetReports
    {
        private const string InMonth = " extract(month FROM a.att_date) = @p0 AND extract(year FROM a.att_date) = @p1";

        /// <summary>TotalWokingDays: the days of the month with attendance recorded.</summary>
        public DataSet SelectTotalWorkingDays(string month, string year)
        {
            return DataAccess.Select("SELECT count(DISTINCT a.att_date) AS TotalWokingDays FROM attendance a WHERE" + InMonth, Convert.ToInt32(month), Convert.ToInt32(year));
        }

        /// <summary>minID: the top organisation level.</summary>
        public DataSet getMinLevel()
        {
            return DataAccess.Select("SELECT min(level_id) AS minID FROM org_levels WHERE parent_id IS NULL");
        }

        /// <summary>The level's name, for the report's header.</summary>
        public DataTable getHeader(int levelId)
        {
            return DataAccess.Select("SELECT level_name AS \"Level\" FROM org_levels WHERE level_id = @p0", levelId).Tables[0];
        }

        /// <summary>
        /// Employee_code_id of the employees with attendance in the month; each filter that is not empty narrows the list.
        /// The name comes with its quotes doubled, and the user's grade level shows the employees of that grade and below;
        /// the user's group name narrows nothing beyond its grade.
        /// </summary>
        public DataSet SelectInOutEmployee(string month, string year, string empId, string empName, string level, string category, string type, string userGroupName, string gradeLevel, string swipeCard)
        {
            List<object> values = new List<object> { Convert.ToInt32(month), Convert.ToInt32(year) };
            string sql = "SELECT DISTINCT e.employee_code_id FROM employee e JOIN attendance a USING (employee_id) WHERE" + InMonth
                + DataAccess.Narrow("e.employee_code_id = @p", empId, values)
                + DataAccess.Narrow("e.employee_firstname ILIKE '%' || @p || '%'", empName.Replace("''", "'"), values)
                + DataAccess.Narrow("e.level_id::text = @p", level, values)
                + DataAccess.Narrow("e.category = @p", category, values)
                + DataAccess.Narrow("e.emp_type = @p", type, values)
                + DataAccess.Narrow("e.gradelevel >= @p", gradeLevel == string.Empty ? null : (object)Convert.ToInt32(gradeLevel), values)
                + DataAccess.Narrow("e.swipe_card = @p", swipeCard, values);
            return DataAccess.Select(sql + " ORDER BY 1", values.ToArray());
        }

        /// <summary>
        /// Table: the employee's recorded days of the month; Table1: the month's counts of the codes P, A, L, H and its overtime.
        /// </summary>
        public DataSet SelectInOut(string month, string year, string empCode, string empName, string level, string category, string type)
        {
            string from = " FROM employee e JOIN attendance a USING (employee_id) LEFT JOIN designation d USING (titleid) WHERE e.employee_code_id = @p2 AND" + InMonth;
            return DataAccess.Select("SELECT e.employee_firstname AS EmpName, e.father_name, d.titlename AS Designation, e.employee_code_id, a.att_date AS date, a.attendance"
                + from + " ORDER BY a.att_date;"
                + "SELECT count(*) FILTER (WHERE a.attendance = 'P') AS Present, count(*) FILTER (WHERE a.attendance = 'A') AS Absent,"
                + " count(*) FILTER (WHERE a.attendance = 'L') AS Leave, count(*) FILTER (WHERE a.attendance = 'H') AS Holiday, sum(a.ot_hours) AS TotalOT" + from,
                Convert.ToInt32(month), Convert.ToInt32(year), empCode);
        }
    }
}
