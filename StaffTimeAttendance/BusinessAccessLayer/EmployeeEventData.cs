using System;
using System.Data;

namespace BusinessAccessLayer
{
    public class EmployeeEventData
    {
        public DataSet select_CommonDesignation()
        {
            return DataAccess.Select("SELECT titleid, titlename FROM designation ORDER BY titleid");
        }

        public DataSet SelectReportingPersonReport()
        {
            return DataAccess.Select("SELECT employee_id, employee_firstname FROM employee ORDER BY employee_firstname");
        }

        public DataSet SelectEmployeeByCode(string employeeCode)
        {
            return DataAccess.Select("SELECT employee_id, employee_firstname FROM employee WHERE employee_code_id = @p0", employeeCode);
        }

        /// <summary>
        /// Records the transfer of the employee with that code and applies its designation, reporting-to and
        /// leave-sanction authority (list values, empty for none) to the employee; 0 when no employee has the code.
        /// </summary>
        public int InsertTransfer(string employeeCode, string titleId, string reportingTo, string leaveSanctionAuthority, DateTime entryDate)
        {
            return DataAccess.Execute(@"WITH t AS (INSERT INTO transfer (employee_id, titleid, reporting_to, leave_sanction_authority, entry_date)
                SELECT employee_id, NULLIF(@p1, '')::int, NULLIF(@p2, '')::int, NULLIF(@p3, '')::int, @p4 FROM employee WHERE employee_code_id = @p0 RETURNING *)
                UPDATE employee e SET titleid = t.titleid, reporting_to = t.reporting_to, leave_sanction_authority = t.leave_sanction_authority
                FROM t WHERE e.employee_id = t.employee_id", employeeCode, titleId, reportingTo, leaveSanctionAuthority, entryDate);
        }
    }
}
