// Stand-in for the Wuqi.Webdiyer.AspNetPager paging control, which NuGet doesn't serve: only the members this site uses.
// It reads the current page from the query string, renders page links from UrlRewritePattern, and raises PageChanged
// on every request once the page has loaded, since the list pages bind their data only from that event.
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : System.Web.UI.WebControls.Panel
    {
        private int currentPageIndex;

        /// <summary>The query-string key that carries the page number.</summary>
        public string UrlPageIndexName { get; set; } = "page";

        /// <summary>1-based; read from the query string.</summary>
        public int CurrentPageIndex
        {
            get
            {
                if (currentPageIndex > 0) return currentPageIndex;
                int page;
                return int.TryParse(HttpContext.Current.Request.QueryString[UrlPageIndexName], out page) && page > 0 ? page : 1;
            }
            set { currentPageIndex = value; }
        }

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value; }
        }

        public int RecordCount
        {
            get { return ViewState["RecordCount"] == null ? 0 : (int)ViewState["RecordCount"]; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageCount
        {
            get { return PageSize <= 0 ? 0 : (RecordCount + PageSize - 1) / PageSize; }
        }

        /// <summary>App-relative address with {0} for the page number and %Key% for the current query-string values.</summary>
        public string UrlRewritePattern { get; set; }

        public event EventHandler PageChanged;

        protected virtual void OnPageChanged(EventArgs e)
        {
            PageChanged?.Invoke(this, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnPageChanged(EventArgs.Empty);
        }

        /// <summary>The address of one page.</summary>
        public string PageUrl(int page)
        {
            HttpRequest request = HttpContext.Current.Request;
            if (string.IsNullOrEmpty(UrlRewritePattern))
            {
                string query = Regex.Replace(request.Url.Query.TrimStart('?'), "(^|&)" + UrlPageIndexName + "=[^&]*", "").TrimStart('&');
                return request.Path + "?" + (query == "" ? "" : query + "&") + UrlPageIndexName + "=" + page;
            }
            string url = Regex.Replace(UrlRewritePattern, "%(\\w+)%", m => request.QueryString[m.Groups[1].Value] ?? "");
            return ResolveUrl(url.Replace("{0}", page.ToString()));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int count = PageCount, current = CurrentPageIndex;
            if (count <= 1) return;
            for (int i = 1; i <= count; i++)
            {
                if (i == current)
                {
                    writer.Write("<span class=\"current\">" + i + "</span> ");
                }
                else
                {
                    writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(PageUrl(i)) + "\">" + i + "</a> ");
                }
            }
        }
    }
}
