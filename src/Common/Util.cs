/*
 * Collects request, conversion and text helpers used by pages and data access. Integer parsing is
 * tolerant and returns 0 on bad input. HTML text is stripped or encoded, and keywords are
 * URL-coded as UTF-8. Byte length and truncation count any character above 255 as two. Content is
 * written to files under the site root, and a sensitive-word check reads its word list from the
 * database on each call.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Common
{
    public static class Util
    {
        /// <summary>去掉 HTML 标记</summary>
        public static string ChearHTML(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            // Script and style blocks are removed with their contents first; the tag pass alone
            // would strip only the tags and leave the code behind as text.
            string text = Regex.Replace(html, @"<script[\s\S]*?</script>|<style[\s\S]*?</style>", "", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", "");
            // Entities are decoded after the tags are stripped, so &lt;b&gt; ends up as the
            // literal text <b>. Line breaks are removed rather than turned into spaces.
            return HttpUtility.HtmlDecode(text).Replace("\r", "").Replace("\n", "").Trim();
        }

        /// <summary>
        /// 发布信息的敏感词检查：标题或内容含有 InfoCheckKeyWord 表中的词时返回提示脚本，否则返回空串
        /// </summary>
        public static string CheckInfomationByAdd(int infoCheckTableID, string infoCheckTableName, string title, string content, int userInfo_ID)
        {
            // Title and content are joined with nothing between them, so a word that spans the
            // seam matches: a title ending in "ab" and content starting with "c" match "abc".
            string text = (title ?? "") + (content ?? "");
            foreach (DataRow dr in DAL.InfoCheckKeyWordService.GetList_1().Tables[0].Rows)
            {
                string word = ConvertToString(dr["Title"]);
                // Empty words are skipped because every text contains the empty string; matching
                // ignores case, and the first matching word ends the scan.
                if (word != "" && text.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    return "<script type=\"text/javascript\">alert(\"" + HttpUtility.JavaScriptStringEncode("此信息含有敏感词“" + word + "”，正在审核中。") + "\");</script>";
                }
            }
            return "";
        }

        /// <summary>关键词 URL 解码（地址中以 $ 代替 %）</summary>
        public static string ChineseUrlDecode(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // $ is turned back into % before decoding, so $41 becomes %41 and decodes to A.
            return HttpUtility.UrlDecode(text.Replace("$", "%"), Encoding.UTF8);
        }

        /// <summary>关键词 URL 编码</summary>
        public static string ChineseUrlEncode(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            return HttpUtility.UrlEncode(text, Encoding.UTF8);
        }

        public static int ConvertToInt(string value)
        {
            int i;
            // Null, blank, non-numeric or out-of-range text gives 0; leading and trailing spaces
            // are allowed.
            return int.TryParse((value ?? "").Trim(), out i) ? i : 0;
        }

        public static int ConvertToInt32(object value)
        {
            // Convert.ToInt32 handles numeric types and rounds halves to even (2.5 gives 2). When
            // it throws, ConvertToInt takes over, so the string "12.7" fails both and gives 0.
            if (value == null || value == DBNull.Value) return 0;
            try { return Convert.ToInt32(value); }
            catch { return ConvertToInt(value.ToString()); }
        }

        public static int ConvertToInt32_2(object value)
        {
            return ConvertToInt32(value);
        }

        public static string ConvertToString(object value)
        {
            // Null and DBNull both become an empty string.
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>把内容写入站点下的文件（虚拟路径），目录不存在时建立</summary>
        public static void CreateFile(string content, string filePath)
        {
            // MapPath resolves the virtual path under the site root. CreateDirectory does nothing
            // when the folder exists, and WriteAllText replaces any existing file and writes a
            // UTF-8 byte order mark.
            string path = HttpContext.Current.Server.MapPath(filePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content, Encoding.UTF8);
        }

        /// <summary>字节长度：汉字等宽字符计 2</summary>
        public static int GetByteLength(string text)
        {
            int n = 0;
            // "ab中" counts 1 + 1 + 2 = 4; every character above 255, including accented Latin
            // letters beyond that range, counts as 2.
            foreach (char c in text ?? "") n += c > 255 ? 2 : 1;
            return n;
        }

        /// <summary>当前栏目编号（地址参数 CorpSiteSections_ValueNum）</summary>
        public static int GetCorpSiteSections_ValueNum()
        {
            // A missing or non-numeric parameter gives 0.
            return ConvertToInt(HttpContext.Current.Request.QueryString["CorpSiteSections_ValueNum"]);
        }

        /// <summary>小写扩展名，含点</summary>
        public static string GetExtension(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return "";
            // "A.JPG" gives ".jpg", and a name with no dot gives an empty string.
            return Path.GetExtension(fileName).ToLower();
        }

        /// <summary>上传文件的访问路径：/File/{表名}/{文件名}</summary>
        public static string GetFilePath(string tableName, string fileName, int sizeType)
        {
            // An empty file name gives an empty path rather than a folder URL; ("News", "a.jpg")
            // gives /File/News/a.jpg.
            if (string.IsNullOrEmpty(fileName)) return "";
            return "/File/" + tableName + "/" + fileName;
        }

        /// <summary>大图的访问路径</summary>
        public static string GetFilePath_2(string tableName, string fileName, int sizeType)
        {
            return GetFilePath(tableName, fileName, sizeType);
        }

        public static int IsInt2(string value)
        {
            return ConvertToInt(value);
        }

        public static SqlParameter MakeInParam(string paramName, SqlDbType dbType, int size, object value)
        {
            return DAL.DALUtil.MakeInParam(paramName, dbType, size, value);
        }

        /// <summary>用户输入入库前编码</summary>
        public static string StrInsert(string text)
        {
            // The text is trimmed and then HTML-encoded, so " <b> " is stored as &lt;b&gt;; null
            // becomes empty.
            return HttpUtility.HtmlEncode((text ?? "").Trim());
        }

        /// <summary>按字节长度截取（汉字计 2）</summary>
        public static string SubString(string text, int length)
        {
            // The result stops before the character that would push the count past length. For
            // "中文abc" with length 3, 中 brings the count to 2 and 文 to 4 > 3, so "中" is returned. A
            // length of 0 or less returns "".
            if (string.IsNullOrEmpty(text)) return "";
            int n = 0;
            for (int i = 0; i < text.Length; i++)
            {
                n += text[i] > 255 ? 2 : 1;
                if (n > length) return text.Substring(0, i);
            }
            return text;
        }

        /// <summary>当前地址（提交后返回本页）</summary>
        public static string getQueryString()
        {
            // RawUrl keeps both the path and the query string, so the page returns with the same
            // parameters.
            return HttpContext.Current.Request.RawUrl;
        }
    }
}
