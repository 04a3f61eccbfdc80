/*
 * Shows a list of permission groups filtered by activation status, rendered as HTML into the
 * `result` element. Each request defaults the session language to 2 if it is unset, then opens a
 * MySQL connection from app settings and loads localized label text from a language XML file. On
 * the first request the status dropdown is built and the table is rendered with its default
 * filter. When the dropdown changes, the table is rendered again with the chosen value.
 * `callLanguageXml` must run before any rendering, because the table generator reads the labels it
 * fills into `txtLabel`.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using POSMySQL.POSControl;
using ClsService;
using ClsModel;
using MySql.Data.MySqlClient;
using System.Web.Configuration;
using ClsGenTable;

using pRoMiSeLanguage;

public class Preferences_listPermissionGroup : System.Web.UI.Page
{  
    protected Label Label1;
    protected DropDownList ddListActivated;
    protected HtmlGenericControl result;
    protected HtmlForm frmPermissionGroupSetting;

    CDBUtil db = new CDBUtil();
    MySqlConnection conn = new MySqlConnection();
    
    PermissionGroupService groupService = new PermissionGroupService();
    PermissionGroupNameService groupNameService = new PermissionGroupNameService();

    genTable generate = new genTable();

    List<string> txtLabel = new List<string>();

    protected void connectionDB()
    {
        string dbName = WebConfigurationManager.AppSettings["DBName"].ToString();
        string dbServer = WebConfigurationManager.AppSettings["DBServer"].ToString();
        conn = db.EstablishConnection(dbServer, dbName);
        // Closing on Unload keeps the connection open for the rest of the request, including
        // postback event handlers, which run after Page_Load.
        Unload += delegate { conn.Close(); };

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Later Convert.ToInt32 calls on this session value need a number, so a missing language
        // falls back to 2.
        if (Session["LangID"] == null)
        {
            Session["LangID"] = 2;
        }

        connectionDB();
        callLanguageXml();

        string deleted = "0";

        // Dropdown items are added only on the first request, so repeated loads do not append them
        // again.
        if (!Page.IsPostBack)
        {
            createDDListActivated();
            deleted = ddListActivated.SelectedValue;
            listPermissionGroupData(-1, deleted);            
        }
    }

    protected void createDDListActivated()
    {
        string[] optionName = new string[] { "All", "Activated", "Inactivated" };
        // Values pair by index with optionName, so "Activated" gets "0". That default value is
        // passed on as the `deleted` filter.
        string[] activateValue = new string[] { "-1", "0", "1" };
        
        for (int indx = 0; indx < optionName.Length; indx++)
        {
            ddListActivated.Items.Insert(indx, optionName[indx]);
            ddListActivated.Items[indx].Value = activateValue[indx];
        }
        ddListActivated.SelectedValue = activateValue[1];
    }

    protected void listPermissionGroupData(Int32 groupId, string deleted)
    {
        Int32 page = 1;
        Int32 langId = Convert.ToInt32(Session["LangID"]);

        List<ClsPermissionGroupModel> groupSetData = groupService.getPermissionGroup(db, conn, -1, deleted);
        List<ClsPermissionGroupNameModel> groupNameData = groupNameService.getPermissionGroupName(db, conn, -1, langId);

        // Without a "page" query value the first page is shown, and Convert.ToInt32 throws
        // FormatException on non-numeric text.
        if (Request.QueryString.Get("page") != null)
        {
            page = Convert.ToInt32(Request.QueryString.Get("page"));
        }
        result.InnerHtml = generate.createPermissionGroupTable(groupSetData, groupNameData, txtLabel, langId, page);

    }

    protected void callLanguageXml()
    {
        Int32 langId = Convert.ToInt32(Session["LangID"]);

        string path = "Language05.xml";
        string phyPath = Request.PhysicalApplicationPath;

        phyPath += "\\Resources\\";
        phyPath += path;

        List<Language_Data> langData = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(40014,-1,-1,langId, phyPath);

        // Needs at least seven entries: entry 0 goes to Label1 and entries 1–6 go into txtLabel in
        // order.
        Label1.Text = langData[0].Lang;

        txtLabel.Insert(0, langData[1].Lang);
        txtLabel.Insert(1, langData[2].Lang);
        txtLabel.Insert(2, langData[3].Lang);
        txtLabel.Insert(3, langData[4].Lang);
        txtLabel.Insert(4, langData[5].Lang);
        txtLabel.Insert(5, langData[6].Lang);
    }

    protected void ddListActivated_SelectedIndexChanged(object sender, EventArgs e)
    {
        string deleted = ddListActivated.SelectedValue;
        listPermissionGroupData(-1, deleted);
    }
}
