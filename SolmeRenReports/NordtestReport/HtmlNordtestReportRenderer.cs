/*
 * Builds one HTML report as a growing string. Each call appends a fragment to _strHtml, and Render
 * returns everything built so far. The fragments form valid markup only when called in order:
 * Header first; then, for each step, StartStep, its rows or inner tables, and EndStep; then End or
 * EndWithSignature, which close the tables Header opened. The methods that take Text and Element
 * values encode text before appending it, while the string-taking Create and Add methods insert
 * their arguments unchanged. Clear empties the buffer so the same instance can build another
 * report.
 */
using System;
using System.Linq;
using SolmeRenReports.NordtestReport.RendererModel;

namespace SolmeRenReports.NordtestReport
{
    public class HtmlNordtestReportRenderer : INordtestReportRenderer
    {
        /// <summary>
        /// The accumulated markup. It starts empty and Clear resets it to empty, so every append
        /// works on a string and never on null.
        /// </summary>
        private string _strHtml;

        public HtmlNordtestReportRenderer()
        {
            _strHtml = "";
        }

        public object Render()
        {
            // Returns the string built so far, typed as object as RenderReturnType describes.
            return _strHtml;
        }

        public void Clear()
        {
            _strHtml = "";
        }

        public void AddField(string field, string fieldValue, string unit)
        {
            // A null or empty field name drops the label and its ":&nbsp;". For example, ("Mean",
            // "4.2", "mg/l") gives "Mean:&nbsp;4.2&nbsp;mg/l", while ("", "4.2", "mg/l") gives
            // "4.2&nbsp;mg/l".
            _strHtml += "\r\n<tr>\r\n    <td>\r\n    " + (field != null && field != "" ? field + ":&nbsp;" : "") + fieldValue + "&nbsp;" + unit + "\r\n    </td>\r\n</tr>\r\n";
        }


        public void AddImage(string resourceImage)
        {
            // Puts the image in a one-cell row of the current step table. The path is inserted as
            // given, unlike the Image elements, whose paths are attribute-encoded.
            _strHtml += "\r\n<tr>\r\n    <td>\r\n        <img src='" + resourceImage + "' alt='' />\r\n    </td>\r\n</tr>\r\n";
        }

        public void CreateEnd()
        {
            // Closes the main table, then the cell, row and outer table that CreateHeader left
            // open, then the document. Any step row must already be closed.
            _strHtml += "</table></td>\r\n</tr>\r\n</table>\r\n</body>\r\n</html>";
        }

        public void CreateEndWithSignature(string name, string place, string date, string headingNameAndPlace)
        {
            // Uses the same closing tags as CreateEnd, with a centred signature table between the
            // outer table and the end of the body. Its first row holds the heading beside a line
            // for signing, and its second row holds place and date beside the name.
            _strHtml += "</table></td>\r\n" +
                        "</tr>\r\n" +
                        "</table>\r\n" +
                        "<div class='signature'>\r\n" +
                        "<table>\r\n" +
                        "<tr>\r\n" +
                        "<td>" + headingNameAndPlace + "</td><td>_____________________________________</td>\r\n" +
                        "</tr>\r\n" +
                        "<tr>\r\n" +
                        "<td>" + place + " " + date + "</td><td>" + name + "</td>\r\n" +
                        "</tr>\r\n" +
                        "</table>\r\n" +
                        "</div>\r\n" +
                        "</body>\r\n" +
                        "</html>";
        }

        public void CreateHeader(string companyName, string title, string heading1, string heading2, string heading3, string date)
        {
            // Writes the doctype, the embedded style sheet and the start of the body. It leaves
            // the outer table, its full-width cell and the main table open, with a heading row of
            // three column titles and a right-aligned date, ready for the step rows.
            _strHtml += "<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'>\r\n" +
                        "<html xmlns='http://www.w3.org/1999/xhtml'>\r\n" +
                        "<head>\r\n" +
                        "<meta http-equiv='Content-Type' content='text/html;charset=utf-8' />\r\n" +
                        "<style type='text/css'>\r\n" +
                        "\r\n" +
                        "body\r\n" +
                        "{\r\n" +
                        "font-family:Verdana, Arial, Helvetica, sans-serif;\r\n" +
                        "width:100%;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        "h2\r\n" +
                        "{\r\n" +
                        "font-size:1.0em;\r\n" +
                        "margin:5px;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        "div.signature\r\n" +
                        "{\r\n" +
                        "text-align:center;\r\n" +
                        "margin-top:6em;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".signature table\r\n" +
                        "{\r\n" +
                        "margin-left:auto;\r\n" +
                        "margin-right:auto;\r\n" +
                        "text-align:left;\r\n" +
                        "font-size:0.8em;\r\n" +
                        "border:none;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".signature table td\r\n" +
                        "{\r\n" +
                        "padding: 10px;\r\n" +
                        "border:none;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable\r\n" +
                        "{\r\n" +
                        "width:100%;\r\n" +
                        "border-collapse:collapse;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable td,.mainTable th\r\n" +
                        "{\r\n" +
                        "font-size:0.8em;\r\n" +
                        "border:1px solid #000;\r\n" +
                        "padding:3px 7px 2px 7px;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable th\r\n" +
                        "{\r\n" +
                        "font-size:0.8em;\r\n" +
                        "text-align:left;\r\n" +
                        "padding-top:5px;\r\n" +
                        "padding-bottom:4px;\r\n" +
                        "background-color:#d1d3e0;\r\n" +
                        "color:#000;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable th.alignright\r\n" +
                        "{\r\n" +
                        "text-align:right;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable table\r\n" +
                        "{\r\n" +
                        "width:100%;\r\n" +
                        "border-collapse:collapse;\r\n" +
                        "border:none;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable table td\r\n" +
                        "{\r\n" +
                        "font-size:1.0em;\r\n" +
                        "padding:3px 7px 2px 7px;\r\n" +
                        "border: none;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        "\r\n" +
                        ".mainTable table td.smallRow\r\n" +
                        "{\r\n" +
                        "font-size: 0.8em;\r\n" +
                        "padding:3px 7px 2px 7px;\r\n" +
                        "border: none;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".encapsulatingTable\r\n" +
                        "{\r\n" +
                        "margin-left: auto;\r\n" +
                        "margin-right: auto;\r\n" +
                        "padding:0px;\r\n" +
                        "width:95%;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".additionalInfo\r\n" +
                        "{\r\n" +
                        "width:150px;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable table td th\r\n" +
                        "{\r\n" +
                        "font-size: 0.8em;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable table td table\r\n" +
                        "{\r\n" +
                        "font-size: 0.8em;\r\n" +
                        "border-collapse:collapse;\r\n" +
                        "border:1px #000 solid;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        ".mainTable table td td\r\n" +
                        "{\r\n" +
                        "max-width:90px;\r\n" +
                        "border:1px #000 solid;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        "</style>\r\n" +
                        "<title>\r\n" +
                        "Nordtest Report\r\n" +
                        "</title>\r\n" +
                        "\r\n" +
                        "</head><body>\r\n" +
                        "<table class='encapsulatingTable'>\r\n" +
                        "<tr>\r\n" +
                        "<td>" + companyName + "</td>\r\n" +
                        "<td align='right'>" + title + "</td>\r\n" +
                        "</tr>\r\n" +
                        "<tr>\r\n" +
                        "<td colspan='2'>\r\n" +
                        "<table class='mainTable'>\r\n" +
                        "<tr>\r\n" +
                        "<th>" + heading1 + "</th>\r\n" +
                        "<th>" + heading2 + "</th>\r\n" +
                        "<th>" + heading3 + "</th>\r\n" +
                        "<th align='right'>" + date + "</th>\r\n" +
                        "</tr>";
        }

        public void CreateBoldRow(string fieldName, string fieldValue, string unit)
        {
            // A null value writes nothing, even when a name and unit are given; an empty value
            // still writes a row.
            _strHtml += fieldValue == null
                ? ""
                : "<tr>\r\n                <td>\r\n                <b>" + fieldName + ": " + fieldValue + " " + unit + "</b>\r\n                </td>\r\n                </tr>";
        }

        public void CreateEqualRow(string fieldName, string fieldValue, string unit)
        {
            // Works like CreateRow but joins the name and value with "= " instead of ": ".
            _strHtml += fieldValue == null
                ? ""
                : "<tr>\r\n                <td>\r\n                " + fieldName + "= " + fieldValue + " " + unit + "\r\n                </td>\r\n                </tr>";
        }


        public void CreateRow(string fieldName, string fieldValue, string unit)
        {
            _strHtml += fieldValue == null
                ? ""
                : "<tr>\r\n                <td>\r\n                " + fieldName + ": " + fieldValue + " " + unit + "\r\n                </td>\r\n                </tr>";
        }


        public void CreateRow(string fieldName, string fieldValueFrom, string fieldValueTo, string unit)
        {
            // With both bounds, the row reads "Name: 1 - 5 unit"; with only the lower bound,
            // "Name: 1 unit-"; with only the upper bound, "Name: -5 unit"; with neither, nothing
            // is written. Null and empty are treated the same here, unlike in the three-argument
            // CreateRow.
            _strHtml += fieldValueTo != null && fieldValueTo != "" && fieldValueFrom != null && fieldValueFrom != "" ?
                        "<tr>\r\n                <td>\r\n                " + fieldName + ": " + fieldValueFrom + " - " + fieldValueTo + " " + unit + "\r\n                </td>\r\n                </tr>" :
                        fieldValueFrom != null && fieldValueFrom != "" ?
                        "<tr>\r\n                <td>\r\n                " + fieldName + ": " + fieldValueFrom + " " + unit + "-\r\n                </td>\r\n                </tr>" :
                        fieldValueTo != null && fieldValueTo != "" ?
                        "<tr>\r\n                <td>\r\n                " + fieldName + ": -" + fieldValueTo + " " + unit + "\r\n                </td>\r\n                </tr>" :
                        "";
        }

        public void StartStepRow(int stepNumber, string action)
        {
            // Opens a row with the step number as a heading and the action text in the next cell.
            // It then opens a table across the last two columns, which rows are appended to until
            // EndStepRow. Every "\n" in the action text becomes a line break.
            _strHtml += "<tr>\r\n<td><h2>" + stepNumber + "</h2></td>\r\n<td>" + action.Replace("\n", StartNewLine()) + "</td>\r\n<td colspan='2'>\r\n<table>";
        }

        public void EndStepRow()
        {
            // Closes the table, cell and row that StartStepRow opened.
            _strHtml += "</table>\r\n</td>\r\n</tr>";
        }

        /// <summary>
        /// The single source of the line-break tag, used for "\n" both in action text and in Text
        /// elements.
        /// </summary>
        public string StartNewLine()
        {
            return @"<br />";
        }

        public Type RenderReturnType { get { return typeof(string); }}

        public void Header(Text company, Text title, Text step, Text action, Text measurand, Text date)
        {
            // The six Text values fill the company, the title, the three column headings and the
            // date heading, each one encoded.
            CreateHeader(ToHtml(company), ToHtml(title), ToHtml(step), ToHtml(action), ToHtml(measurand), ToHtml(date));
        }

        public void StartStep(Text stepNo, params Element[] heading)
        {
            // The step number's text must parse as an int, or int.Parse throws. The heading
            // elements are joined to form the action cell.
            StartStepRow(int.Parse(stepNo.Value), ToHtml(heading));
        }

        /// <summary>
        /// A row whose only element is a null Text writes nothing, as CreateRow(null) does. A row
        /// holding Small text is written as a small row.
        /// </summary>
        public void AddStepRow(params Element[] elements)
        {
            // The null check looks only at rows with a single element. So a row of several
            // elements whose first Text is null still writes a row, and that null contributes an
            // empty string.
            string row = elements.Length == 1 && elements[0] is Text && ((Text)elements[0]).Value == null ? null : ToHtml(elements);
            // One Small text anywhere among the elements is enough to send the whole joined row
            // through CreateSmallRow.
            if (elements.Any(e => e is Text && ((Text)e).Style == Style.Small))
                CreateSmallRow(row);
            else
                CreateRow(row);
        }

        public void EndStep()
        {
            EndStepRow();
        }

        public void StartTable(Cell[] columns)
        {
            // Each column cell's elements are joined into one header. The inner table stays open
            // for AddTableRow until EndTable.
            AddInnerTable(columns.Select(c => ToHtml(c.Elements)).ToArray());
        }

        public void AddTableRow(Cell[] cells)
        {
            AddInnerRow(cells.Select(c => ToHtml(c.Elements)).ToArray());
        }

        public void EndTable()
        {
            EndInnerTable();
        }

        public void EndWithSignature(Text name, Text place, Text date, Text heading)
        {
            CreateEndWithSignature(ToHtml(name), ToHtml(place), ToHtml(date), ToHtml(heading));
        }

        public void End()
        {
            CreateEnd();
        }

        private string ToHtml(params Element[] elements)
        {
            // The pieces are joined with no separator, so an empty array gives an empty string.
            return String.Concat(elements.Select(ElementToHtml));
        }

        /// <summary>
        /// Texts are encoded and their "\n" become line breaks; the image tag is trimmed so that
        /// StartStepRow does not turn its line ends into breaks.
        /// </summary>
        private string ElementToHtml(Element element)
        {
            var text = element as Text;
            if (text != null)
            {
                // A null value becomes an empty string. Encoding happens before the breaks are
                // added, so the inserted tags are not escaped.
                string html = text.Value == null ? "" : HtmlEncode.EncodeContent(text.Value).Replace("\n", StartNewLine());
                return text.Style == Style.Bold ? "<b>" + html + "</b>" : html;
            }
            // Only Text and Colon carry a bold style; the other separators are fixed strings.
            if (element is Colon)
                return ((Colon)element).Style == Style.Bold ? "<b>: </b>" : ": ";
            if (element is Comma)
                return ", ";
            if (element is Space)
                return " ";
            if (element is Line)
                return " - ";
            if (element is RendererModel.Equals)
                return "= ";
            if (element is NewLine)
                return StartNewLine();
            // Any element not matched above must be an Image, since it is cast to one here. Its
            // path is attribute-encoded, and the surrounding line ends are trimmed.
            return ImageTag(HtmlEncode.EncodeAttribute(((Image)element).Path)).Trim();
        }

        public void AddInnerTable(params string[] columns) 
        {
            // Opens a row and cell in the current step table, then a table with a header row. The
            // table stays open for AddInnerRow until EndInnerTable, and passing no columns gives
            // an empty header row.
            _strHtml += @"<tr><td><table class='innerTable'><tr>";
            foreach(var column in columns)
            {
                _strHtml += @"<th>" + column +@"</th>";
            }
            _strHtml += @"</tr>";
        }

        public void AddInnerRow(params string[] columnValues)
        {
            _strHtml += @"<tr>";
            foreach (var columnValue in columnValues)
            {
                // Values are inserted as given, one cell each, and the number of cells is not
                // checked against the header.
                _strHtml += @"<td>" + columnValue + @"</td>";
            }
            _strHtml += @"</tr>";
        }
        
        public void EndInnerTable()
        {
            // Closes the table, cell and row that AddInnerTable opened.
            _strHtml += @"</table></td></tr>";
        }

        public string ImageTag(string fileName)
        {
            // The tag starts and ends with line ends, so any caller that turns "\n" into breaks
            // must trim it first, as ElementToHtml does.
            return "\r\n        <img src='" + fileName + "' alt='' />\r\n";
        }

        public void CreateRow(string fieldValue)
        {
            // A one-cell row with no label; a null value writes nothing, as in the other row
            // methods.
            _strHtml += fieldValue == null
                ? ""
                : "<tr>\r\n                <td>\r\n                " + fieldValue + "\r\n                </td>\r\n                </tr>";
        }
                
        public void CreateSmallRow(string fieldValue)
        {
            // Works like CreateRow(string), but the cell gets the smallRow class, which the
            // header's style sheet sets to a smaller font.
            _strHtml += fieldValue == null
                ? ""
                : "<tr>\r\n                <td class='smallRow'>\r\n                " + fieldValue + "\r\n                </td>\r\n                </tr>";
        }
    }
}
