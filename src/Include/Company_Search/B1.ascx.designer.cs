namespace Web.Include.Company_Search
{
    public partial class B1
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlRegionProvince;
        protected global::System.Web.UI.WebControls.DropDownList ddlRegionCity;
        protected global::System.Web.UI.WebControls.DropDownList ddlMemberTypeStatus;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
