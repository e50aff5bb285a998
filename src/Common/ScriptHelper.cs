/*
 * Writes inline alert scripts straight into the response. Message and URL are
 * JavaScript-string-encoded, so quotes or line breaks in them cannot end the string literal.
 */
using System;
using System.Web;

namespace Common
{
    public static class ScriptHelper
    {
        private static string Js(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text);
        }

        public static void Alert(string message)
        {
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert(\"" + Js(message) + "\");</script>");
        }

        public static void ShowAndRedirect(string message, string url)
        {
            // The alert blocks until it is dismissed, then the browser navigates to url.
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert(\"" + Js(message) + "\");location.href=\"" + Js(url) + "\";</script>");
        }
    }
}
