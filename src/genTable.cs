/*
 * Builds HTML for one page of permission groups, with each name in the chosen language, then a
 * link for every page.
 */
using System;
using System.Collections.Generic;
using ClsModel;

namespace ClsGenTable
{
    public class genTable
    {
        const Int32 rowsPerPage = 10;

        public string createPermissionGroupTable(List<ClsPermissionGroupModel> groups, List<ClsPermissionGroupNameModel> names, List<string> labels, Int32 langId, Int32 page)
        {
            // labels needs at least six entries: 0 to 2 are headings, 3 or 4 is chosen by Deleted,
            // and 5 precedes the links.
            string html = "<table><tr><th>" + string.Join("</th><th>", labels.GetRange(0, 3)) + "</th></tr>";
            // Pages are 1-based, so page 3 shows indexes 20 to 29; page 0 or less shows no rows.
            for (int indx = Math.Max(0, (page - 1) * rowsPerPage); indx < groups.Count && indx < page * rowsPerPage; indx++)
            {
                // A group with no name in that language gets an empty cell.
                ClsPermissionGroupNameModel name = names.Find(n => n.GroupID == groups[indx].GroupID && n.LangID == langId);
                html += "<tr><td>" + (indx + 1) + "</td><td>" + (name == null ? "" : name.Name) + "</td><td>" + labels[groups[indx].Deleted == 0 ? 3 : 4] + "</td></tr>";
            }
            html += "</table>" + labels[5];
            // Ceiling division: 21 groups give (21+9)/10 = 3 links.
            for (int indx = 1; indx <= (groups.Count + rowsPerPage - 1) / rowsPerPage; indx++)
            {
                html += " <a href=\"?page=" + indx + "\">" + indx + "</a>";
            }
            return html;
        }
    }
}
