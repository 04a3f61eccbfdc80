/*
 * Reads permission groups and their language-specific names through CDBUtil.List on a connection
 * the caller has opened. Passing -1 for the group id or the deleted flag turns that filter off.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;
using ClsModel;

namespace ClsService
{
    public class PermissionGroupService
    {
        public List<ClsPermissionGroupModel> getPermissionGroup(CDBUtil db, MySqlConnection conn, Int32 groupId, string deleted)
        {
            // @groupId IN (-1, GroupID) holds when the argument is -1 or equals the row's id, so 5
            // returns group 5 and -1 returns every group.
            MySqlCommand cmd = new MySqlCommand("SELECT GroupID, Deleted FROM permissiongroup WHERE @groupId IN (-1, GroupID) AND @deleted IN (-1, Deleted) ORDER BY GroupID", conn);
            cmd.Parameters.AddWithValue("@groupId", groupId);
            cmd.Parameters.AddWithValue("@deleted", deleted);
            return db.List(cmd, reader => new ClsPermissionGroupModel { GroupID = reader.GetInt32(0), Deleted = reader.GetInt32(1) });
        }
    }

    public class PermissionGroupNameService
    {
        public List<ClsPermissionGroupNameModel> getPermissionGroupName(CDBUtil db, MySqlConnection conn, Int32 groupId, Int32 langId)
        {
            // The language filter is always exact, with no -1 wildcard, and there is no ORDER BY.
            MySqlCommand cmd = new MySqlCommand("SELECT GroupID, LangID, Name FROM permissiongroupname WHERE @groupId IN (-1, GroupID) AND LangID = @langId", conn);
            cmd.Parameters.AddWithValue("@groupId", groupId);
            cmd.Parameters.AddWithValue("@langId", langId);
            return db.List(cmd, reader => new ClsPermissionGroupNameModel { GroupID = reader.GetInt32(0), LangID = reader.GetInt32(1), Name = reader.GetString(2) });
        }
    }
}
