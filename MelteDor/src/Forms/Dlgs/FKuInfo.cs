/*
 * Looks up parcel, building or unit records by driving a hidden WebBrowser through a remote form,
 * then shows the cleaned answer in a second browser that can be print-previewed. The constructor
 * fills the three area lookups from two XML files and restores the last inputs from the "KU"
 * settings section. Process saves the current tab's inputs back and navigates the hidden browser.
 * Each page load re-enters webBrowser_DocumentCompleted, which uses m_phase, m_loadCastObce and
 * the selected tab to pick the next step: choose the area, fill and submit the search, or extract
 * the answer for SetText. The two load buttons reuse the same path to fill the part lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using System.Xml;
using System.IO;
using MelteDor.Tools;
using MelteDor.Properties;

namespace MelteDor.Forms.Dlgs
{
    public partial class FKuInfo : ValvaTo.Forms.FDlgBase
    {
        /// <summary>
        /// True while the selected tab's part list is being fetched; the completed handler then
        /// copies the page's list into the combo box instead of searching. Process sets it back to
        /// false.
        /// </summary>
        private bool m_loadCastObce = false;
        /// <summary>
        /// Step of the page sequence: -1 before any request, 0 while the area is being chosen, 1
        /// when the search form is ready to fill, 2 when the result page is expected. Every request
        /// start sets it to 0.
        /// </summary>
        private int m_phase = -1;

        /// <summary>
        /// Name and code pair bound to the lookup editors; the editors display Name, and KUCode
        /// returns Code of the selected item.
        /// </summary>
        private class KUItem
        {
            private string m_Name;
            private string m_Code;

            public string Name { get { return m_Name; } set { m_Name = value; } }
            public string Code { get { return m_Code; } set { m_Code = value; } }

            public KUItem(string name, string code)
            {
                Name = name;
                Code = code;
            }

        }
        public FKuInfo()
            : base()
        {
            InitializeComponent();

            // The handler is attached after InitializeComponent has created the browser; the
            // designer wires only the result browser's Navigating event.
            webbrowser.DocumentCompleted += webBrowser_DocumentCompleted;

            // Both lists must be loaded before InitData and the matching loops below, because
            // those read the lookups' DataSource.
            InitKUList();
            InitObecList();

            // Selecting index 0 first makes 0 the default for the GetInt calls below when no type
            // was saved.
            cbBudTypBudovy.SelectedIndex = 0;
            cbJedTypBudovy.SelectedIndex = 0;

            // Rebuilds the parcel string in the "main/sub" form that InitData splits; with no
            // saved value, the current text of each box is the default. For example, ParCislo 123
            // and ParCislo2 4 give "123/4".
            InitData(ProgramCore.This.Setting.GetString("KU", "Uzemi", ""),
                string.Format("{0}/{1}", ProgramCore.This.Setting.GetString("KU", "ParCislo", elParNumber.Text),
                ProgramCore.This.Setting.GetString("KU", "ParCislo2", elAddNumber.Text)),
                ProgramCore.This.Setting.GetString("KU", "ParTyp", ""));

            string buildingAreaCode = ProgramCore.This.Setting.GetString("KU", "BudUzemi", "");
            IList<KUItem> buildingAreas = leBudKU.Properties.DataSource as IList<KUItem>;
            foreach (KUItem area in buildingAreas)
            {
                // A saved value matches an area by either code or name, and the first match wins;
                // with no match the lookup keeps showing its null text.
                if (area.Code == buildingAreaCode || area.Name == buildingAreaCode)
                {
                    leBudKU.EditValue = area;
                    break;
                }
            }

            this.elBudCislo.Text = ProgramCore.This.Setting.GetString("KU", "BudCislo", "");

            int buildingTypeIndex = ProgramCore.This.Setting.GetInt("KU", "BudTyp", cbBudTypBudovy.SelectedIndex);
            // Saved indexes outside the item range are ignored, so the combo keeps index 0.
            if (buildingTypeIndex >= 0 && buildingTypeIndex < cbBudTypBudovy.Properties.Items.Count)
            {
                cbBudTypBudovy.SelectedIndex = buildingTypeIndex;
            }

            // -------------------
            string unitAreaCode = ProgramCore.This.Setting.GetString("KU", "JedUzemi", "");
            // Same restoring as for the building tab, here for the unit tab's area, building and
            // unit numbers, and type.
            IList<KUItem> unitAreas = leJedObce.Properties.DataSource as IList<KUItem>;
            foreach (KUItem area in unitAreas)
            {
                if (area.Code == unitAreaCode || area.Name == unitAreaCode)
                {
                    leJedObce.EditValue = area;
                    break;
                }
            }

            this.elJedCisloBudovy.Text = ProgramCore.This.Setting.GetString("KU", "JedCislo", "");
            this.elJedCisloJednotky.Text = ProgramCore.This.Setting.GetString("KU", "JedCisloJed", "");

            int unitTypeIndex = ProgramCore.This.Setting.GetInt("KU", "JedBudTyp", cbJedTypBudovy.SelectedIndex);
            if (unitTypeIndex >= 0 && unitTypeIndex < cbJedTypBudovy.Properties.Items.Count)
            {
                cbJedTypBudovy.SelectedIndex = unitTypeIndex;
            }

            // Restores the part lists that Process saved in the format GetCastiObciString writes,
            // plus the selected index; the default -1 leaves nothing selected.
            InitCastiObciString(cbBudCastObce, ProgramCore.This.Setting.GetString("KU", "BudCastiObciList", ""), ProgramCore.This.Setting.GetInt("KU", "BudCastiObciIndex", -1));
            InitCastiObciString(cbJedCastObce, ProgramCore.This.Setting.GetString("KU", "JedCastiObciList", ""), ProgramCore.This.Setting.GetInt("KU", "JedCastiObciIndex", -1));
        }

        /// <summary>
        /// Reads every Obec element of KUObceCz.xml in the application folder, taking nazev as the
        /// name and kod as the code. One list instance backs both the building and the unit
        /// lookups.
        /// </summary>
        private void InitObecList()
        {
            IList<KUItem> items = new List<KUItem>();
            // XmlResolver is null, so the reader resolves no external resources referenced by the
            // file.
            using (XmlReader reader = new XmlTextReader(Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "KUObceCz.xml")) { XmlResolver = null })
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Obec")
                    {
                        KUItem item = new KUItem(reader.GetAttribute("nazev"), reader.GetAttribute("kod"));
                        items.Add(item);
                    }
                }
            }

            leBudKU.Properties.DataSource = items;
            leJedObce.Properties.DataSource = items;
        }

        /// <summary>
        /// Reads every KU element of KUcz.xml into the parcel tab's lookup, using the same nazev
        /// and kod attributes as InitObecList.
        /// </summary>
        private void InitKUList()
        {
            IList<KUItem> items = new List<KUItem>();
            using (XmlReader reader = new XmlTextReader(Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "KUcz.xml")) { XmlResolver = null })
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "KU")
                    {
                        KUItem item = new KUItem(reader.GetAttribute("nazev"), reader.GetAttribute("kod"));
                        items.Add(item);
                    }
                }
            }

            leKU.Properties.DataSource = items;
        }

        /// <summary>
        /// Puts parcel inputs into the parcel tab. ku is matched against code or name, parcela is
        /// split on '/' into main and sub number, and parcelaTyp picks the type entry.
        /// </summary>
        private void InitData(string ku, string parcela, string parcelaTyp)
        {
            IList<KUItem> items = leKU.Properties.DataSource as IList<KUItem>;
            foreach (KUItem item in items)
            {
                if (item.Code == ku || item.Name == ku)
                {
                    leKU.EditValue = item;
                    break;
                }
            }
            string[] parcelParts = parcela.Split('/');

            // Dots are removed from the main number, so "123." becomes "123".
            this.elParNumber.Text = parcelParts[0].Replace(".", ""); ;

            // Without a '/' the sub number is cleared, so "45" gives main number 45 and an empty
            // sub number.
            if (parcelParts.Length > 1)
            {
                elAddNumber.Text = parcelParts[1];
            }
            else
            {
                elAddNumber.Text = "";
            }

                // Only the exact string "S" selects index 1. Process writes "S" back for index 1
                // and "" otherwise, so the setting round-trips.
                cbParcelaTyp.SelectedIndex = parcelaTyp == "S" ? 1 : 0;
        }
        /// <summary>
        /// Fills the parcel inputs and starts the lookup at once; Process acts on whichever tab is
        /// selected at that moment.
        /// </summary>
        public void Init(string ku, string parcela, string parcelaTyp)
        {
            InitData(ku, parcela, parcelaTyp);
            Process();
        }

        /// <summary>
        /// Runs after each page load in the hidden browser and advances the sequence started by
        /// Process or a load button. Phase 0 is shared by all tabs; later phases branch on the
        /// selected tab.
        /// </summary>
        void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Loads of the blank page, whose absolute path is "blank", are not part of the
            // sequence and are ignored.
            if (webbrowser.Url.AbsolutePath == "blank")
            {
                return;
            }

            if (m_phase == 0) // KU nemusel jeste byt nactene
            {
                // While either of the two button ids is on the page, the button is clicked and the
                // handler returns; the resulting load comes back here still in phase 0. The area
                // code is submitted only when neither button is present.
                HtmlElement vk = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberKU_btnZmenKU");
                if (vk != null)
                {
                    vk.InvokeMember("click");
                    return;
                }

                vk = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberObec_btnZmenObec");
                if (vk != null)
                {
                    vk.InvokeMember("click");
                    return;
                }

                sendRequestSelectKU();

                // The phase is raised after the click, so the page loaded by that submission is
                // handled as phase 1.
                m_phase = 1;
            }
            else if (xTab.SelectedTabPage == pgParcela)
            {
                if (m_phase == 1) // poslat data z formu
                {
                    // An element with id ending in hlaseni on the page after the area submission
                    // stops the sequence with ku_msg_1. The cursor is reset because no further
                    // load follows.
                    if (webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_hlaseni") != null)
                    {
                        Cursor = Cursors.Default;
                        Messages.ShowError(this, ResourceTexts.ku_msg_1);
                        return;
                    }
                    // sendRequestGetData submits the parcel form, and phase 2 sends its result
                    // page to the else branch below.
                    sendRequestGetData();
                    m_phase = 2;
                }
                else
                {
                    // Any phase other than 0 and 1 on this tab means the result page. The cursor
                    // is reset first, so it is restored on both the error path and the success
                    // path.
                    Cursor = Cursors.Default;
                    if (webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_hlaseni") != null)
                    {
                        Messages.ShowError(this, ResourceTexts.ku_msg_2);
                        return;
                    }

                    // Only the inner HTML of the element with id main is kept; the Body read is
                    // replaced right away.
                    string html = webbrowser.Document.Body.InnerHtml;
                    HtmlElement div = webbrowser.Document.GetElementById("main");
                    html = div.InnerHtml;
                    // Text from the last <HR> onward is cut off. Every match in this cleanup is
                    // case-sensitive and needs pos > 0, so a match at index 0 is left alone.
                    int pos = html.LastIndexOf("<HR>");
                    if (pos > 0)
                    {
                        html = html.Substring(0, pos);
                    }
                    // Removes the first anchor starting with this text up to its closing </A>; end
                    // + 4 skips the four characters of "</A>".
                    pos = html.IndexOf("<A id=linkMapa");
                    if (pos > 0)
                    {
                        int end = html.IndexOf("</A>", pos);
                        string html2 = html.Substring(0, pos) + html.Substring(end + 4);
                        html = html2;
                    }

                    // Removes the first anchor whose title starts as shown, in the same way.
                    pos = html.IndexOf("<A title=\"Sousedn");
                    if (pos > 0)
                    {
                        int end = html.IndexOf("</A>", pos);
                        string html3 = html.Substring(0, pos) + html.Substring(end + 4);
                        html = html3;
                    }
                    // Removes every caption; end + 10 skips "</CAPTION>". For
                    // "ab<CAPTION>x</CAPTION>c": pos is 2, end is 12, and the result is "ab" +
                    // "c".
                    while ((pos = html.IndexOf("<CAPTION>")) > 0)
                    {
                        int end = html.IndexOf("</CAPTION>", pos);
                        string html4 = html.Substring(0, pos) + html.Substring(end + 10);
                        html = html4;
                    }
                    SetText(html);

                    // Printing becomes available once a result is shown; btnOk_Click disables it
                    // again.
                    btnPrint.Enabled = true;
                }
            }
            else if (xTab.SelectedTabPage == pgBudova)
            {
                // In list-loading mode, the page reached after the area submission holds the part
                // list. Its options are copied as text/value pairs and the first one is selected.
                // The cursor is reset even when the list is missing.
                if (m_loadCastObce)
                {
                    HtmlElement listCO = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_listCastObce");
                    if (listCO != null)
                    {
                        cbBudCastObce.Properties.Items.Clear();

                        foreach (HtmlElement child in listCO.Children)
                        {
                            string text = child.InnerText;
                            string value = child.GetAttribute("value");
                            cbBudCastObce.Properties.Items.Add(new ValvaTo.Tools.ComboBoxTools.CBValue(text, value));
                        }
                        if (cbBudCastObce.Properties.Items.Count > 0)
                        {
                            cbBudCastObce.SelectedIndex = 0;
                        }
                    }
                    Cursor = Cursors.Default;
                }
                else
                {
                    // After the area submission, an element with id ending in hlaseni ends the
                    // sequence with ku_msg_1.
                    if (webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_hlaseni") != null)
                    {
                        Cursor = Cursors.Default;
                        Messages.ShowError(this, ResourceTexts.ku_msg_1);
                        return;
                    }

                    // Odeslat data o budove
                    if (m_phase == 1)
                    {
                        // Marks the page option at the combo's index as selected and clears the
                        // others. This relies on the combo holding the page's options in the same
                        // order, which is how the load button fills it.
                        if (cbBudCastObce.SelectedIndex >= 0)
                        {
                            HtmlElement listCO = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_listCastObce");
                            if (listCO != null)
                            {
                                for (int i = 0; i < listCO.Children.Count; i++)
                                {
                                    if (cbBudCastObce.SelectedIndex == i)
                                    {
                                        listCO.Children[i].SetAttribute("selected", "selected");
                                    }
                                    else
                                    {
                                        listCO.Children[i].SetAttribute("selected", "");
                                    }
                                }
                            }
                        }

                        // The building type is matched to the page's list by index in the same
                        // way, so the combo's four items must follow the page's option order.
                        HtmlElement listTB = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_listTypBudovy");
                        if (listTB != null)
                        {
                            for (int i = 0; i < listTB.Children.Count; i++)
                            {
                                if (cbBudTypBudovy.SelectedIndex == i)
                                {
                                    listTB.Children[i].SetAttribute("selected", "selected");
                                }
                                else
                                {
                                    listTB.Children[i].SetAttribute("selected", "");
                                }
                            }
                        }

                        HtmlElement txtBudova = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_txtBudova");
                        if (txtBudova != null)
                        {
                            // The trimmed building number goes into the page's text field.
                            txtBudova.InnerText = elBudCislo.Text.Trim();
                        }

                        // The phase is raised to 2 before the click, so the result page is read by
                        // the branch below.
                        m_phase++;
                        HtmlElement sendButton = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_btnVyhledat");
                        if (sendButton != null)
                        {
                            sendButton.InvokeMember("click");
                        }
                    }
                    else if (m_phase == 2)
                    {
                        // precist data o budove
                        Cursor = Cursors.Default;

                        // Same extraction as for parcels, except that a paragraph starting with
                        // "<P id=linkMapa>" is removed up to "</P>" (end + 4 skips it), and no
                        // anchors are stripped.
                        string html = webbrowser.Document.Body.InnerHtml;

                        HtmlElement div = webbrowser.Document.GetElementById("main");
                        html = div.InnerHtml;

                        int pos = html.LastIndexOf("<HR>");
                        if (pos > 0)
                        {
                            html = html.Substring(0, pos);
                        }
                        pos = html.IndexOf("<P id=linkMapa>");
                        if (pos > 0)
                        {
                            int end = html.IndexOf("</P>", pos);
                            string html2 = html.Substring(0, pos) + html.Substring(end + 4);
                            html = html2;
                        }

                        while ((pos = html.IndexOf("<CAPTION>")) > 0)
                        {
                            int end = html.IndexOf("</CAPTION>", pos);
                            string html3 = html.Substring(0, pos) + html.Substring(end + 10);
                            html = html3;
                        }
                        SetText(html);

                        btnPrint.Enabled = true;
                    }
                }
            }
            else if (xTab.SelectedTabPage == pgJednotka)
            {
                // Same list loading as on the building tab, filling the unit tab's part combo. It
                // returns so that the error check below is skipped.
                if (m_loadCastObce)
                {
                    HtmlElement listCO = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_listCastObce");
                    if (listCO != null)
                    {
                        cbJedCastObce.Properties.Items.Clear();

                        foreach (HtmlElement child in listCO.Children)
                        {
                            string text = child.InnerText;
                            string value = child.GetAttribute("value");
                            cbJedCastObce.Properties.Items.Add(new ValvaTo.Tools.ComboBoxTools.CBValue(text, value));
                        }
                        if (cbJedCastObce.Properties.Items.Count > 0)
                        {
                            cbJedCastObce.SelectedIndex = 0;
                        }
                    }
                    Cursor = Cursors.Default;
                    return;
                }
                // After the area submission, an element with id ending in hlaseni ends the
                // sequence with ku_msg_1.
                if (webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_hlaseni") != null)
                {
                    Cursor = Cursors.Default;
                    Messages.ShowError(this, ResourceTexts.ku_msg_1);
                    return;
                }

                // Odeslat data o budove
                if (m_phase == 1)
                {
                    // Copies the part and type selections to the page by index, as on the building
                    // tab.
                    if (cbJedCastObce.SelectedIndex >= 0)
                    {
                        HtmlElement listCO = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_listCastObce");
                        if (listCO != null)
                        {
                            for (int i = 0; i < listCO.Children.Count; i++)
                            {
                                if (cbJedCastObce.SelectedIndex == i)
                                {
                                    listCO.Children[i].SetAttribute("selected", "selected");
                                }
                                else
                                {
                                    listCO.Children[i].SetAttribute("selected", "");
                                }
                            }
                        }
                    }
                    HtmlElement listTB = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_listTypBudovy");
                    if (listTB != null)
                    {
                        for (int i = 0; i < listTB.Children.Count; i++)
                        {
                            if (cbJedTypBudovy.SelectedIndex == i)
                            {
                                listTB.Children[i].SetAttribute("selected", "selected");
                            }
                            else
                            {
                                listTB.Children[i].SetAttribute("selected", "");
                            }
                        }
                    }

                    HtmlElement txtBudova = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_txtBudova");
                    if (txtBudova != null)
                    {
                        txtBudova.InnerText = elJedCisloBudovy.Text.Trim();
                    }

                    // Besides the building number, the unit tab also writes the trimmed unit
                    // number into the field with id ending in txtJednotka.
                    HtmlElement txtBudovaJ = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_txtJednotka");
                    if (txtBudovaJ != null)
                    {
                        txtBudovaJ.InnerText = elJedCisloJednotky.Text.Trim();
                    }

                    // As for buildings, the phase is raised before the click so the result page is
                    // read as phase 2.
                    m_phase++;
                    HtmlElement sendButton = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_btnVyhledat");
                    if (sendButton != null)
                    {
                        sendButton.InvokeMember("click");
                        return;
                    }
                }
                else if (m_phase == 2)
                {
                    // precist data o budove
                    Cursor = Cursors.Default;

                    // Reads the unit result with the same cleanup as the building result.
                    string html = webbrowser.Document.Body.InnerHtml;

                    HtmlElement div = webbrowser.Document.GetElementById("main");
                    html = div.InnerHtml;

                    int pos = html.LastIndexOf("<HR>");
                    if (pos > 0)
                    {
                        html = html.Substring(0, pos);
                    }
                    pos = html.IndexOf("<P id=linkMapa>");
                    if (pos > 0)
                    {
                        int end = html.IndexOf("</P>", pos);
                        string html2 = html.Substring(0, pos) + html.Substring(end + 4);
                        html = html2;
                    }
                    while ((pos = html.IndexOf("<CAPTION>")) > 0)
                    {
                        int end = html.IndexOf("</CAPTION>", pos);
                        string html3 = html.Substring(0, pos) + html.Substring(end + 10);
                        html = html3;
                    }
                    SetText(html);

                    btnPrint.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Wraps an HTML fragment in a full page with an inline stylesheet and shows it in the
        /// result browser.
        /// </summary>
        public void SetText(string text)
        {
            string html = "";
            html += "<html>";
            html += "<head>";
            html += "<meta http-equiv=\"content-type\" content=\"application/xhtml+xml; charset=UTF-8\" />";
            html += "<style type=\"text/css\">";
            html += "body {font-family: \"Trebuchet MS\", Verdana, Geneva, Arial, Helvetica, sans-serif;}";
            html += "h1 {background-color: gray; text-align: center; font-size: 150%;}";
            html += "h2 {border-bottom: 1px solid gray; font-size: 110%;}";
            html += "h3 {font-size: 90%;}";
            html += "table {font-size: 90%;}";
            html += "td.nazev {text-align: right;}";
            html += "thead th {text-align: left; }";
            html += "td.nazev {background-color: lightblue;}";
            html += "thead {background-color: lightblue;}";
            html += "table {border: 1px solid lightblue; width: 100%;}";
            html += ".grid-nenalezeno {font-size: 90%;}";
            html += "</style>";
            html += "</head>";
            html += "<body>";
            html += text;
            html += "</body>";
            html += "</html>";
            // Navigation is switched on before each load, because webBrowserResult_Navigating
            // switches it off.
            webBrowserResult.AllowNavigation = true;

            webBrowserResult.DocumentText = html;
        }

        /// <summary>
        /// Writes the current tab's area code into the first of three candidate text fields found
        /// on the page, then clicks the first of three candidate buttons, each tried in the order
        /// shown. KUCode depends on the selected tab.
        /// </summary>
        void sendRequestSelectKU()
        {
            HtmlElement textElement = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberKU_txtKU");
            if (textElement == null)
            {
                textElement = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberObec_txtKU");
                if (textElement == null)
                {
                    textElement = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberObec_txtObec");
                }
            }
            textElement.InnerText = KUCode;

            HtmlElement sendButton = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberKU_btnKU");
            if (sendButton == null)
            {
                sendButton = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberObec_btnKU");
                if (sendButton == null)
                {
                    sendButton = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_vyberObec_btnObec");
                }
            }
            sendButton.InvokeMember("click");
        }

        /// <summary>
        /// Fills the parcel search form. Type index 0 clicks the radio button ending in _1 and any
        /// other index clicks the one ending in _0. The main and sub numbers go in as typed,
        /// without trimming, and then the search button is clicked.
        /// </summary>
        void sendRequestGetData()
        {
            if (cbParcelaTyp.SelectedIndex == 0)
            {
                HtmlElement rb2 = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_druhCislovani_1");
                if (rb2 != null)
                {
                    rb2.InvokeMember("click");
                }
            }
            else
            {
                HtmlElement rb1 = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_druhCislovani_0");
                if (rb1 != null)
                {
                    rb1.InvokeMember("click");
                }
            }

            HtmlElement txtParcis = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_txtParcis");
            txtParcis.InnerText = this.elParNumber.Text;

            HtmlElement txtParpod = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_txtParpod");
            txtParpod.InnerText = elAddNumber.Text;

            HtmlElement sendButton = webbrowser.Document.GetElementById("ctl00_bodyPlaceHolder_btnVyhledat");
            sendButton.InvokeMember("click");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disabling print first means it is enabled again only when a new result is shown.
            btnPrint.Enabled = false;
            Process();
        }
        /// <summary>
        /// Returns the Code of the item selected in the current tab's lookup, or null when no
        /// KUItem is selected.
        /// </summary>
        private string KUCode
        {
            get
            {
                DevExpress.XtraEditors.LookUpEdit lueKU = leKU;
                if (xTab.SelectedTabPage == pgBudova)
                {
                    lueKU = leBudKU;
                }
                else if (xTab.SelectedTabPage == pgJednotka)
                {
                    lueKU = leJedObce;
                }

                KUItem ku = lueKU.EditValue as KUItem;
                if (ku != null)
                {
                    return ku.Code;
                }
                return null;
            }
        }

        /// <summary>
        /// Starts a lookup for the selected tab. It checks the tab's required input, stores the
        /// inputs in the "KU" settings section so the constructor can restore them, sets phase 0
        /// with a wait cursor, and navigates the hidden browser to the tab's page. When a check
        /// fails, nothing is saved or loaded.
        /// </summary>
        private void Process()
        {
            if (xTab.SelectedTabPage == pgParcela)
            {
                // The parcel tab requires an area; the parcel number is not checked here.
                if (string.IsNullOrEmpty(KUCode))
                {
                    return;
                }

                ProgramCore.This.Setting.SetValue("KU", "Uzemi", KUCode);
                ProgramCore.This.Setting.SetValue("KU", "ParCislo", elParNumber.Text);
                ProgramCore.This.Setting.SetValue("KU", "ParCislo2", elAddNumber.Text);
                ProgramCore.This.Setting.SetValue("KU", "ParTyp", cbParcelaTyp.SelectedIndex == 1 ? "S" : "");

                Cursor = Cursors.WaitCursor;
                m_phase = 0;
                webbrowser.Url = new Uri("http://m.nahlizenidokn.cuzk.cz/VyberParcelu.aspx", UriKind.Absolute);
            }
            else if (xTab.SelectedTabPage == pgBudova)
            {
                // The building tab checks only for a non-blank building number; the area is saved
                // without a check.
                if (string.IsNullOrEmpty(elBudCislo.Text.Trim()))
                {
                    return;
                }

                ProgramCore.This.Setting.SetValue("KU", "BudUzemi", KUCode);
                ProgramCore.This.Setting.SetValue("KU", "BudCislo", elBudCislo.Text);
                ProgramCore.This.Setting.SetValue("KU", "BudTyp", cbBudTypBudovy.SelectedIndex);
                ProgramCore.This.Setting.SetValue("KU", "BudCastiObciList", GetCastiObciString(cbBudCastObce));
                ProgramCore.This.Setting.SetValue("KU", "BudCastiObciIndex", cbBudCastObce.SelectedIndex);

                // Clearing list mode makes the completed handler run the search instead of loading
                // parts.
                m_loadCastObce = false;

                Cursor = Cursors.WaitCursor;
                m_phase = 0;
                webbrowser.Url = new Uri("http://m.nahlizenidokn.cuzk.cz/VyberBudovu.aspx", UriKind.Absolute);
            }
            else if (xTab.SelectedTabPage == pgJednotka)
            {
                // The unit tab requires both a building number and a unit number.
                if (string.IsNullOrEmpty(elJedCisloBudovy.Text.Trim()))
                {
                    return;
                }
                if (string.IsNullOrEmpty(elJedCisloJednotky.Text.Trim()))
                {
                    return;
                }

                ProgramCore.This.Setting.SetValue("KU", "JedUzemi", KUCode);
                ProgramCore.This.Setting.SetValue("KU", "JedCislo", elJedCisloBudovy.Text);
                ProgramCore.This.Setting.SetValue("KU", "JedCisloJed", elJedCisloJednotky.Text);
                ProgramCore.This.Setting.SetValue("KU", "JedBudTyp", cbJedTypBudovy.SelectedIndex);
                ProgramCore.This.Setting.SetValue("KU", "JedCastiObciList", GetCastiObciString(cbJedCastObce));
                ProgramCore.This.Setting.SetValue("KU", "JedCastiObciIndex", cbJedCastObce.SelectedIndex);

                m_loadCastObce = false;

                Cursor = Cursors.WaitCursor;
                m_phase = 0;
                // Uses the unit variant of the building page.
                webbrowser.Url = new Uri("http://m.nahlizenidokn.cuzk.cz/VyberBudovu.aspx?typ=Jednotka", UriKind.Absolute);
            }
        }

        /// <summary>
        /// Serializes the combo's items as "|text;value" per item. Items ("A","1") and ("B","2")
        /// give "|A;1|B;2", and an empty combo gives "". Every item must be a CBValue for the loop
        /// cast to succeed.
        /// </summary>
        private string GetCastiObciString(DevExpress.XtraEditors.ComboBoxEdit cb)
        {
            string items = "";
            foreach (ValvaTo.Tools.ComboBoxTools.CBValue item in cb.Properties.Items)
            {
                items += "|" + item.Text + ";" + item.Value.ToString();
            }
            return items;
        }

        /// <summary>
        /// Reverses GetCastiObciString. Splitting "|A;1|B;2" on '|' yields an empty first entry,
        /// which is skipped, then "A;1" and "B;2", each split on ';' into text and value. Old items
        /// are cleared first, and the index is applied only when it lies within the new item count.
        /// </summary>
        private void InitCastiObciString(DevExpress.XtraEditors.ComboBoxEdit cb, string data, int index)
        {
            cb.Properties.Items.Clear();
            string[] items = data.Split('|');
            foreach (string item in items)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    string[] parts = item.Split(';');
                    cb.Properties.Items.Add(new ValvaTo.Tools.ComboBoxTools.CBValue(parts[0], parts[1]));
                }
            }
            if (index >= 0 && index < cb.Properties.Items.Count)
            {
                cb.SelectedIndex = index;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print preview of the result browser's current document.
            webBrowserResult.ShowPrintPreviewDialog();
        }

        private void webBrowserResult_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Each navigation start switches navigation off; SetText switches it back on before
            // showing a new result.
            webBrowserResult.AllowNavigation = false;
        }

        private void btnLoadCastObce_Click(object sender, EventArgs e)
        {
            // Starts the sequence in list-loading mode. After the area is chosen on the building
            // page, the completed handler copies the part list into the selected tab's combo
            // instead of searching. Nothing is saved to settings.
            m_loadCastObce = true;
            Cursor = Cursors.WaitCursor;
            m_phase = 0;
            webbrowser.Url = new Uri("http://m.nahlizenidokn.cuzk.cz/VyberBudovu.aspx", UriKind.Absolute);
        }

        private void btnJedLoadCastObceList_Click(object sender, EventArgs e)
        {
            // Same as btnLoadCastObce_Click, but on the unit variant of the page.
            m_loadCastObce = true;
            Cursor = Cursors.WaitCursor;
            m_phase = 0;
            webbrowser.Url = new Uri("http://m.nahlizenidokn.cuzk.cz/VyberBudovu.aspx?typ=Jednotka", UriKind.Absolute);
        }
    }
}
