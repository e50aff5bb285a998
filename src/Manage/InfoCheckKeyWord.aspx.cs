/*
 * Regenerates a JavaScript file of keyword titles for an authenticated employee. The employee's
 * user name and password arrive AES-encrypted in the query string, are decrypted with a fixed key
 * and checked through EmployeeService.Get_1. A missing value or an unmatched employee ends the
 * response with an error text. The keyword rows are then written to
 * /File/InfoCheckKeyWord/InfoCheckKeyWord.js, once as a quoted array and once as a single
 * concatenated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common;
using Model;
using DAL;
using System.Data;
using System.Text;

namespace Web.Manage
{
    public partial class InfoCheckKeyWord : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string key = "YOUR_AES_KEY";
                string UserName = Request.QueryString["UserName"];
                string Password = Request.QueryString["Password"];
                if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(Password))
                {
                    Response.Write("非法操作！");
                    Response.End();
                    return;
                }
                // Query-string decoding turns a plus sign into a space, so spaces are turned back
                // into plus signs before decryption.
                UserName = SecurityHelper.AESDecrypt(UserName.Replace(" ", "+"), key);
                Password = SecurityHelper.AESDecrypt(Password.Replace(" ", "+"), key);

                Employee employee = EmployeeService.Get_1(UserName, Password);
                // Access is granted only for an employee record with a positive ID.
                if (employee.ID <= 0)
                {
                    Response.Write("非法操作！");
                    Response.End();
                    return;
                }


                string sFilePath = "/File/InfoCheckKeyWord/InfoCheckKeyWord.js";

                DataSet ds = InfoCheckKeyWordService.GetList_1();
                StringBuilder str_Array = new StringBuilder("var InfoCheckKeyWord_Array=");
                StringBuilder str_String = new StringBuilder("var InfoCheckKeyWord_String=\"");
                str_Array.Append("[");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string Title = DALUtil.ConvertToString(dr["Title"]);
                    str_Array.Append("\"" + Title + "\",");
                    str_String.Append(Title);
                }
                // Removes the trailing comma only when it is the last character. With no rows the
                // last character is the opening bracket, so nothing is removed and the array is
                // empty. Example: titles A and B give InfoCheckKeyWord_Array=["A","B"]; followed
                // by InfoCheckKeyWord_String="AB";.
                str_Array.Replace(",", "", str_Array.Length - 1, 1);
                str_Array.Append("]");
                str_Array.Append(";\n");

                str_String.Append("\";");

                Common.Util.CreateFile(str_Array.ToString() + str_String.ToString(), sFilePath);
                Li1.Text = "生成成功！";
            }
        }
    }
}
