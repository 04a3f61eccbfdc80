/*
 * Plain row shapes for permission groups and their per-language names, filled by the services.
 */
using System;

namespace ClsModel
{
    public class ClsPermissionGroupModel
    {
        public Int32 GroupID;
        public Int32 Deleted;
    }

    public class ClsPermissionGroupNameModel
    {
        public Int32 GroupID;
        public Int32 LangID;
        public string Name;
    }
}
