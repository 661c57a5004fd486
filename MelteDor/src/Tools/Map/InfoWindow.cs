/*
 * Builds an HTML page row by row and shows it in a WebBrowser control. Reset must come first,
 * because it writes the head and the opening body that the rows follow. Show closes the body and
 * replaces the browser's document. Links carry the action as the URL host and the value as its
 * path.
 */
using System;
using System.Net;
using MelteDor.Project;
using DataProvider.Features;
using System.Windows.Forms;

namespace MelteDor.Tools.Map
{
    /// <summary>
    /// Info okno pro informaci o objektu v mapě.
    /// </summary>
    class InfoWindow
    {
        #region Constructor / 

        public InfoWindow(WebBrowser WebBrowser)
        {
            m_WebBrowser = WebBrowser;
        }
        #endregion

        #region Public / 

        public void Reset()
        {
            m_html = "<html><head><style type=\"text/css\">A:visited, A:hover A {color: blue;}</style></head><body>";
        }

        public void AddRow(string Name, string Value)
        {
            // Name and value are HTML-encoded, so markup in feature data shows as text.
            m_html += "<strong>" + WebUtility.HtmlEncode(Name) + ":</strong> " + WebUtility.HtmlEncode(Value) + "<br>";
        }

        public void AddHotlinkRow(string Name, string Value, string action, string LinkValue)
        {
            m_html += "<strong>" + WebUtility.HtmlEncode(Name) + ":</strong> <a target=\"_top\" href=\"http://" + action + "/" + WebUtility.HtmlEncode(LinkValue) + "\">" + WebUtility.HtmlEncode(Value) + "</a><br>";
        }

        public void ActionEdit(Int64 id)
        {
            // The id is a number, so it needs no encoding.
            m_html = m_html + "<a target=\"_top\" href=\"http://znackaedit/" + id + "\">Upravit</a><br>";
        }

        public void ActionDelete(Int64 id)
        {
            m_html = m_html + "<a target=\"_top\" href=\"http://znackadelete/" + id + "\">Odstranit</a><br>";
        }

        public void AddRow(string Value)
        {
            m_html = m_html + Value + "<br>";
        }

        public void AddSeparator()
        {
            m_html += "<hr>";
        }

        public void Show()
        {
            // The stored page is left open, so more rows can be added and Show called again.
            m_WebBrowser.DocumentText = m_html + "</body></html>";
        }

        #endregion

        #region Fields / 

        WebBrowser m_WebBrowser;

        #region HTML content
        string m_html = "";
        #endregion

        #endregion
    }
}
