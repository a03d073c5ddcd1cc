/*
 * Holds the outcome of one HTTP request as plain get/set properties. Cookies are kept both as a
 * string and as a CookieCollection, and the body both as text and as raw bytes. The response
 * headers and the status code with its description are stored as well. No property derives from
 * another, so each keeps whatever was last assigned.
 */
using System.Net;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Net.Security;

/// <summary>
/// HTTP返回实体类
/// </summary> 
public class HttpResult
{
    /// <summary>
    /// Cookie and CookieCollection are stored separately; setting one does not update the other.
    /// </summary>
    string _Cookie;

    /// <summary>
    /// Cookie组
    /// </summary>
    public string Cookie
    {
        get { return _Cookie; }
        set { _Cookie = value; }
    }

    CookieCollection _CookieCollection;
    /// <summary>
    /// Cookie对象集合
    /// </summary>
    public CookieCollection CookieCollection
    {
        get { return _CookieCollection; }
        set { _CookieCollection = value; }
    }

    /// <summary>
    /// Starts as an empty string, so reading Html before it is assigned gives empty text rather
    /// than null. The other reference fields start as null.
    /// </summary>
    string _html = string.Empty;
    /// <summary>
    /// 返回的String类型数据
    /// </summary>
    public string Html
    {
        get { return _html; }
        set { _html = value; }
    }

    /// <summary>
    /// ResultByte and Html are independent, so assigning one leaves the other unchanged.
    /// </summary>
    byte[] _ResultByte;
    /// <summary>
    /// 返回的Byte数组
    /// </summary>
    public byte[] ResultByte
    {
        get { return _ResultByte; }
        set { _ResultByte = value; }
    }

    WebHeaderCollection _Header;
    /// <summary>
    /// header对象
    /// </summary>
    public WebHeaderCollection Header
    {
        get { return _Header; }
        set { _Header = value; }
    }

    string _StatusDescription;
    /// <summary>
    /// 返回状态说明
    /// </summary>
    public string StatusDescription
    {
        get { return _StatusDescription; }
        set { _StatusDescription = value; }
    }

    /// <summary>
    /// Holds zero until assigned, which matches no named HttpStatusCode value.
    /// </summary>
    HttpStatusCode _StatusCode;
    /// <summary>
    /// 返回状态码
    /// </summary>
    public HttpStatusCode StatusCode
    {
        get { return _StatusCode; }
        set { _StatusCode = value; }
    }
}
